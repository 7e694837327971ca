/*
 * Previews how a sensor-based light regulation reacts to daylight. SetData stores the calibrated
 * reference values, and Load copies them into the editable simulation fields. Calculation explains
 * one scenario in textBox_SimulateOut, and UpdateData fills textBox_Info with a 0 to 100 % sensor
 * table. Only a change to the geometry factor rebuilds the table, because the table reads no other
 * simulation field.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace DaliApplication.Forms
{
	public partial class RegulationPreviewForm : Form
	{
		/// <summary>
		/// Values from SetData. Nothing in this form changes them after that.
		/// </summary>
		double referenceRegulationValue;
		double calibrateSensorValue;
		double geometryFactor;

		/// <summary>
		/// Starting values that Load overwrites from the SetData values.
		/// </summary>
		double simGeometryFactor = 2.8;
		double simSensorValue = 10;
		double simDimLevel = 50;

		public RegulationPreviewForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs after SetData, because every value derived here comes from the fields SetData
		/// fills.
		/// </summary>
		private void RegulationPreviewForm_Load(object sender, EventArgs e)
		{
			btn_Ok.Text = Resource.GetString("IDS_B_Close");

			simGeometryFactor = geometryFactor;

			simDimLevel = referenceRegulationValue;

			// Derives the sensor reading at the reference dim level, e.g. calibrate 20 at
			// reference 50 gives 100*20/50 = 40.0.
			simSensorValue = Math.Round( 100.0 * calibrateSensorValue / simDimLevel, 1);

			textBox_GeometryFactor.Text = simGeometryFactor.ToString();
			textBox_Sensor.Text = simSensorValue.ToString() + " %";
			textBox_LightLevel.Text = simDimLevel.ToString() + " %";

			Calculation();

			UpdateData();
		}

		/// <summary>
		/// Must be called before the form is shown, or Load works with zeros.
		/// </summary>
		public void SetData(double parReferenceRegulationValue, double parCalibrateSensorValue, double parGeometryFactor)
		{
			referenceRegulationValue = parReferenceRegulationValue;
			calibrateSensorValue = parCalibrateSensorValue;
			geometryFactor = parGeometryFactor;
		}

		private void btn_Ok_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void UpdateData()
		{
			string s;
			double level;
			int distance = 20;

			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

			s = "Sensor";
			stringBuilder.Append(s);
			stringBuilder.Append(StringUtil.MakeSpace(distance - s.Length));
			s = "Day light";
			stringBuilder.Append(s);
			stringBuilder.Append(StringUtil.MakeSpace(distance - s.Length));
			s = "Dim level";
			stringBuilder.Append(s);
			stringBuilder.Append(Environment.NewLine);

			// Adds 101 rows, one for each whole sensor percent from 0 to 100.
			for (int i = 0; i <= 100; i++)
			{
				s = PercentNumberFormatToString(i) + " %";
				stringBuilder.Append(s);
				stringBuilder.Append(StringUtil.MakeSpace(distance - s.Length));

				// Daylight share for sensor value i, e.g. i=28, calibrate 20, factor 2.8 gives
				// 2800/56 = 50.
				level = (i* 100 / (calibrateSensorValue * simGeometryFactor));
				level = Math.Round(level,1);
				s = PercentNumberFormatToString(level) + " %";
				stringBuilder.Append(s);
				stringBuilder.Append(StringUtil.MakeSpace(distance - s.Length));

				// Dim level needed to reach the reference, floored at 0, e.g. reference 50 minus
				// daylight 50 gives 0.
				level = referenceRegulationValue - level;
				if (level < 0)
				{
					level = 0;
				}
				level = Math.Round(level, 1);
				s = PercentNumberFormatToString(level) + " %";
				stringBuilder.Append(s);
				stringBuilder.Append(Environment.NewLine);
			}

			textBox_Info.Text = stringBuilder.ToString();
		}

		/// <summary>
		/// Left-pads so the columns line up: 5 becomes "  5", 42 becomes " 42", and 100 stays
		/// "100". Decimals make the text longer.
		/// </summary>
		private string PercentNumberFormatToString(double d)
		{
			if (d < 10)
				return "  " + d.ToString();

			if (d < 100)
				return " " + d.ToString();

			return d.ToString();
		}

		private void textBox_GeometryFactor_Leave(object sender, EventArgs e)
		{
			simGeometryFactor = StringUtil.StringToDouble(textBox_GeometryFactor.Text);
			// Values outside 1 to 8 fall back to 2.8.
			if (simGeometryFactor < 1 || simGeometryFactor > 8)
				simGeometryFactor = 2.8;
			simGeometryFactor = Math.Round(simGeometryFactor, 1);
			textBox_GeometryFactor.Text = simGeometryFactor.ToString();

			Calculation();
			UpdateData();
		}

		private void textBox_Sensor_Leave(object sender, EventArgs e)
		{
			simSensorValue = StringUtil.StringToDouble(textBox_Sensor.Text);
			// Out-of-range input falls back to 50. Only the scenario is rerun, since the table
			// does not depend on this value.
			if (simSensorValue < 0 || simSensorValue > 100)
				simSensorValue = 50;
			simSensorValue = Math.Round(simSensorValue, 1);
			textBox_Sensor.Text = simSensorValue.ToString() + " %";

			Calculation();
		}

		private void textBox_LightLevel_Leave(object sender, EventArgs e)
		{
			simDimLevel = StringUtil.StringToDouble(textBox_LightLevel.Text);
			if (simDimLevel < 0 || simDimLevel > 100)
				simDimLevel = 50;
			simDimLevel = Math.Round(simDimLevel, 1);
			textBox_LightLevel.Text = simDimLevel.ToString() + " %";

			Calculation();
		}

		private void btn_Calculate_Click(object sender, EventArgs e)
		{
			Calculation();
		}

		private void Calculation()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

			// Part of the sensor reading caused by the lamps, e.g. calibrate 20 at dim 50 gives
			// 10.
			double sensorBase = Math.Round(calibrateSensorValue * simDimLevel / 100, 1);
			stringBuilder.Append("Sensor value share of the lighting: ");
			stringBuilder.Append(sensorBase.ToString() + " %");
			stringBuilder.Append(Environment.NewLine);

			// The rest of the reading is taken as daylight, e.g. sensor 40 minus 10 gives 30.
			double sensorGeometry = simSensorValue - sensorBase;
			stringBuilder.Append("Sensor value share of daylight: ");
			stringBuilder.Append(sensorGeometry.ToString() + " %");
			stringBuilder.Append(Environment.NewLine);

			if (sensorGeometry > 0)
			{
				// Turns daylight into a dim percentage, e.g. 30/2.8 = 10.7, then 100*10.7/20 =
				// 53.5.
				double levelGeometry = Math.Round(sensorGeometry / simGeometryFactor, 1);
				double levelPercent = Math.Round(100.0 * levelGeometry / calibrateSensorValue,1);
				stringBuilder.Append("Daylight corresponds to a dim value of: ");
				stringBuilder.Append( levelPercent.ToString() + " %");
				stringBuilder.Append(Environment.NewLine);

				// Total light is dim level plus daylight, e.g. 50 + 53.5 = 103.5, which is 53.5
				// above reference 50. If it equals the reference exactly, neither message is
				// added.
				double lightLevel = simDimLevel + levelPercent;

				if (lightLevel < referenceRegulationValue)
				{
					stringBuilder.Append("Missing light: ");
					double diff = Math.Round(referenceRegulationValue - lightLevel,1);
					stringBuilder.Append( diff.ToString() + " %");
					stringBuilder.Append(Environment.NewLine);

					double d = diff + simDimLevel;
					stringBuilder.Append("Dim to: ");
					stringBuilder.Append(d.ToString() + " %");
					stringBuilder.Append(Environment.NewLine);
				}

				if (lightLevel > referenceRegulationValue)
				{
					stringBuilder.Append("Too much light: ");
					double diff = Math.Round(lightLevel - referenceRegulationValue, 1);
					stringBuilder.Append(diff.ToString() + " %");
				}
			}
			else
			{
				stringBuilder.Append("Less light than expected on the sensor!");
			}


			textBox_SimulateOut.Text = stringBuilder.ToString();
		}
	}
}
