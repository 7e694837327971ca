/*
 * Derives a sensor setpoint and an arc power from two measurements. The caller records a low-light
 * reading and a setpoint reading, then Calculate combines them with a geometry factor given in
 * sixteenths and writes result_Sensor and result_ArcPower255Prozent. A static helper estimates a
 * geometry factor from two measured pairs and clamps it to the range 1 to 10.
 */
using System;

namespace Common
{
    public class RegulationSetPoint
    {
        /// <summary>
        /// Equals a factor of 45 in sixteenths (45 / 16 = 2.8125).
        /// </summary>
        public static double geometryDefault = 2.8125;

        double geometriefaktor = 0;
        ushort lowLight_Sensor = 0;
        byte lowLight_ArcPower = 0;
        ushort setPoint_Sensor = 0;
        byte setPoint_ArcPower = 0;

        public ushort result_Sensor = 0;
        public ushort result_ArcPower255Prozent = 0;

        /// <summary>
        /// Geometriefaktor ist 1/16
        /// </summary>
        /// <param name="geometriefaktor16"></param>
        public RegulationSetPoint(short geometriefaktor16)
        {
           // Dividing by 16.0 keeps the fraction, so 45 becomes 2.8125.
           geometriefaktor = geometriefaktor16 / 16.0;
        }

        public void LowLightMeasurement(ushort sensor, byte arcPower)
        {
            lowLight_Sensor = sensor;
            lowLight_ArcPower = arcPower;
        }

        public void SetPointMeasurement(ushort sensor, byte arcPower)
        {
            this.setPoint_Sensor = sensor;
            this.setPoint_ArcPower = arcPower;
        }

        public bool Calculate()
        {
            // Both measurement calls must have run with nonzero values; otherwise this returns
            // false and the result fields keep their earlier values.
            if (lowLight_Sensor == 0 || lowLight_ArcPower == 0 || setPoint_Sensor == 0 || this.setPoint_ArcPower == 0)
            {
                return false;
            }
            if (lowLight_ArcPower == 255 || this.setPoint_ArcPower == 255)
            {
                return false;
            }
            // A low-light reading that is not below the setpoint reading is rejected.
            if (lowLight_Sensor >= setPoint_Sensor || this.lowLight_ArcPower >= this.setPoint_ArcPower)
            {
                return false;
            }

            // Arc powers are mapped through DaliUtil.DimmkurveDaliTo255Percent before use.
            double s = DaliUtil.DimmkurveDaliTo255Percent(setPoint_ArcPower);
            double L = DaliUtil.DimmkurveDaliTo255Percent(lowLight_ArcPower);

            double geo = (this.lowLight_Sensor + (L * (setPoint_Sensor - lowLight_Sensor) / (s - L)));  // geometrischen Faktor 1
            // The casts to ushort truncate any fraction.
            result_Sensor = (ushort)(setPoint_Sensor - geo + (geo / geometriefaktor));
            result_ArcPower255Prozent = (ushort)Math.Round(s * result_Sensor / (setPoint_Sensor - geo), 0);  // geometrische Faktor 2:   Wirkänderung in Prozent  ist gleich der Sensoränderung in Prozent
            return true;
        }

        // der errechnete Geo-Faktor muss zwischen 1 und 10 sein.
        public static double CalculateGeometriefaktor(double messwert_G_High, ushort sensor_G_High, double messwert_G_Low, ushort sensor_G_Low)
        {
            if (messwert_G_Low == 0 || sensor_G_Low == 0)
            {
                return 1.0;
            }

            double V = ((messwert_G_Low / (messwert_G_High - messwert_G_Low)) * (sensor_G_High - sensor_G_Low));
            // Rounded to one decimal before clamping, so 3.46 becomes 3.5.
            double geo = Math.Round(sensor_G_Low / V, 1);

            // Results below 1 become 1.0, and results above 10 become 10.
            if (geo < 1)
            {
                geo = 1.0;
            }
            if (geo > 10)
            {
                geo = 10;
            }

            return geo;
        }

    }
}
