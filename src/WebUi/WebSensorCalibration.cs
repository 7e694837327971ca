using DaliApplication;
using DaliCommunication;
using System;

using SensorCalibrationResultEventHandler = DaliApplication.AppSensorCalibration.SensorCalibrationResultEventHandler;

namespace WebUi
{
    /// <summary>
    /// Web-side wrapper around one AppSensorCalibration per instance. The calibration object is
    /// created on first use and kept, so GetResultAsJsonString reports what this instance's
    /// calibration object holds.
    /// </summary>
    public class WebSensorCalibration
    {
        #region Menber

        /// <summary>
        /// Ablaufsteuerung zur Kalibrierung
        /// </summary>
        private AppSensorCalibration sensorCalibration;

        #endregion

        /// <summary>
        /// Prüfen, ob es eine Sensorkalibrierung gibt
        /// </summary>
        /// <param name="parApplication">Abbild der Anwendung</param>
        /// <returns>Gibt TRUE zurück, es wenn es eine Sensorkalibrierung gibt</returns>
        public bool CheckForCalibration(AppApplication parApplication)
        {
            // Unlike the start methods, this check needs neither a daliUnit nor an online
            // connection.
            if (parApplication != null)
            {
                if (this.sensorCalibration == null)
                    this.sensorCalibration = new AppSensorCalibration();
                return sensorCalibration.CheckForCalibration(parApplication);
            }
            return false;
        }

        /// <summary>
        /// Starten der Kalibrierung
        /// </summary>
        /// <param name="parApplication">Anwendung</param>
        /// <param name="parDlgSensorCalibrationResult">Methode zur Ablaufsteuerung der Kalibrierung</param>
        /// <returns>Gibt TRUE zurück, wenn der Start der Kalibrierung OK ist.</returns>
        public bool StartCalibration(AppApplication parApplication, SensorCalibrationResultEventHandler parDlgSensorCalibrationResult)
        {
            // The unit must be online before a calibration can start. No action is passed here,
            // unlike the by-sensor and by-action variants.
            if ((parApplication == null) || (parApplication.daliUnit == null) || (parApplication.daliUnit.IsOnline() == false))
                return false;

            if (this.sensorCalibration == null)
                this.sensorCalibration = new DaliApplication.AppSensorCalibration();

            return this.sensorCalibration.StartCalibration(parApplication, null, parDlgSensorCalibrationResult);
        }

        /// <summary>
        /// Prüfen, ob der Sensor der mit parSensorGuid übergeben wurde bereits kalibriert ist.
        /// <code>
        /// Rückgabewerte
        /// -3  Sensor noch nicht kalibriert (Der ursprüngliche Zustand an einem BL-Zielgerät ist noch hinterlegt, es wird verworfen.)
        /// -2  Kein Verbindung zum Gerät, Rückgabe ungültig
        /// -1  Sensor noch nicht kalibriert
        ///  0  Sensor ist kalibriert, aber der Wert ist 0
        ///  1  Sensor ist kalibriert
        /// </code>
        /// </summary>
        /// <param name="parApplication">Anwendung</param>
        /// <param name="parSensorGuid">Sensor-Guid</param>
        /// <returns>Gibt den Kalibrierungsstatus des Sensors zurück.</returns>
        public int IsSensorCalibrated(AppApplication parApplication, string parSensorGuid)
        {
            // -2 covers both an offline unit and a guid that names no light-sensor coupler, so
            // callers cannot tell these cases apart.
            if ((parApplication == null) || (parApplication.daliUnit == null) || (parApplication.daliUnit.IsOnline() == false))
                return -2;

            AppInput_CouplerLightSensor sensor = parApplication.inputContainer.GetElementByGuid(parSensorGuid) as AppInput_CouplerLightSensor;
            if (sensor != null)
                return sensor.IsSensorCalibrated();
            return -2;
        }

        /// <summary>
        /// Starten der Kalibrierung mit der Sensor-Guid
        /// </summary>
        /// <param name="parApplication">Anwendung</param>
        /// <param name="parSensorGuid">Sensor-Guid</param>
        /// <param name="parDlgSensorCalibrationResult">Methode zur Ablaufsteuerung der Kalibrierung</param>
        /// <returns>Gibt TRUE zurück, wenn der Start der Kalibrierung OK ist.</returns>
        public bool StartCalibrationBySensor(AppApplication parApplication, string parSensorGuid, SensorCalibrationResultEventHandler parDlgSensorCalibrationResult)
        {
            if ((parApplication == null) || (parApplication.daliUnit == null) || (parApplication.daliUnit.IsOnline() == false))
                return false;

            if (this.sensorCalibration == null)
                this.sensorCalibration = new DaliApplication.AppSensorCalibration();

            AppInput input = parApplication.inputContainer.GetElementByGuid(parSensorGuid) as AppInput;
            if (input != null)
            {
                // The first child action of either light-list kind starts the calibration, and
                // later ones are ignored. An input without such an action returns false.
                for (int i = 0; i < input.Count; i++)
                {
                    AppAction action = input.GetElement(i) as AppAction;
                    if (action != null)
                    {
                        if ((action.XmlName == "AppAction_Regulation_LightList") || (action.XmlName == "AppAction_TwilightCondition_LightList"))
                            return this.sensorCalibration.StartCalibration(parApplication, action, parDlgSensorCalibrationResult);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starten der Kalibrierung mit der Action-Guid einer Regelung
        /// </summary>
        /// <param name="parApplication">Anwendung</param>
        /// <param name="parActionGuid">Aktions-Guid</param>
        /// <param name="parDlgSensorCalibrationResult">Methode zur Ablaufsteuerung der Kalibrierung</param>
        /// <returns>Gibt TRUE zurück, wenn der Start der Kalibrierung OK ist.</returns>
        public bool StartCalibrationByAction(AppApplication parApplication, string parActionGuid, SensorCalibrationResultEventHandler parDlgSensorCalibrationResult)
        {
            if ((parApplication == null) || (parApplication.daliUnit == null) || (parApplication.daliUnit.IsOnline() == false))
                return false;

            if (this.sensorCalibration == null)
                this.sensorCalibration = new DaliApplication.AppSensorCalibration();

            AppAction action = parApplication.actionContainer.GetElementByGuid(parActionGuid) as AppAction;
            if (action != null)
            {
                // Other action kinds are rejected even when the guid is found.
                if ((action.XmlName == "AppAction_Regulation_LightList") || (action.XmlName == "AppAction_TwilightCondition_LightList"))
                    return this.sensorCalibration.StartCalibration(parApplication, action, parDlgSensorCalibrationResult);
            }
            return false;
        }

        /// <summary>
        /// Liefert einen JSON-String mit dem Kalibrierungsergebnissen zurück
        /// </summary>
        public string GetResultAsJsonString()
        {
            // Empty string until one of the other methods has created the calibration object.
            if (this.sensorCalibration != null)
                return this.sensorCalibration.GetResultAsJsonString();
            return String.Empty;
        }
    }
}
