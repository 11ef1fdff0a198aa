/*
 * Writes level numbers into the first child Text of each button on this page, continuing the count
 * from the earlier pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelManager : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {


        int position = 0;
        int page_no;

        for (int i = 0; i < transform.parent.childCount; i++)
        {
            if (transform == transform.parent.GetChild(i))
            {
                position = i;
                break;
            }
        }

        // Assumes each page holds as many buttons as the first; with 10 per page, the third page
        // (position 2) starts from 20 and labels 21 to 30.
        page_no = position * transform.parent.GetChild(0).childCount;

        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetChild(0).GetComponent<Text>().text = (page_no + i + 1).ToString();

        }



    }


}
