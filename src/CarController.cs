using UnityEngine; using System.Collections;  internal enum CarDriveType {FrontWheelDrive, RearWheelDrive, FourWheelDrive}; internal enum SpeedType{MPH, KPH};
