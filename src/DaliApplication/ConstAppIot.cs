/*
 * Holds string constants for device roles, directions, trigger kinds, colour types, value formats,
 * device types and function type ids. Several names share one value, such as "nothing", "button"
 * and "switch", so comparing a value against these constants cannot tell those names apart.
 */
namespace DaliApplication
{
  public class ConstAppIot
  {
    /// <summary>
    /// Basic device roles plus the in/out direction values.
    /// </summary>
    public const string Nothing = "nothing";
    public const string Button = "button";
    public const string Switch = "switch";
    public const string Presence = "presence";
    public const string Level = "level";
    public const string State = "state";
    public const string In = "in";
    public const string Out = "out";
    /// <summary>
    /// Trigger kinds: react while active, or on change.
    /// </summary>
    public const string TypeActive = "active";
    public const string TypeChange = "change";
    /// <summary>
    /// Colour model keys; the tw, rgb and rgbw values sit beside a separate "nothing" entry.
    /// </summary>
    public const string ColorType_Nothing = "nothing";
    public const string ColorType_Tw = "tw";
    public const string ColorType_Rgb = "rgb";
    public const string ColorType_Rgbw = "rgbw";
    /// <summary>
    /// Value format keys used to interpret a number, time, bool, counter, sensor value or Kelvin
    /// reading.
    /// </summary>
    public const string Format_Nothing = "nothing";
    public const string Format_UNumber = "uNumber";
    public const string Format_SNumber = "sNumber";
    public const string Format_Time = "time";
    public const string Format_Bool = "bool";
    public const string Format_Counter = "counter";
    public const string Format_SensorValue = "sensorValue";
    public const string Format_Kelvin = "kelvin";
    /// <summary>
    /// Device type keys, covering gear, colour mixes and the sensor and button kinds.
    /// </summary>
    public const string Type_Gear = "gear";
    public const string Type_TwMix = "twMix";
    public const string Type_RgbMix = "rgbMix";
    public const string Type_RgbwMix = "rgbwMix";
    public const string Type_Sensor = "sensor";
    public const string Type_Button = "button";
    public const string Type_Switch = "switch";
    public const string Type_LightSensor = "lightSensor";
    public const string Type_MotionSensor = "motionSensor";
    /// <summary>
    /// Function type ids; each value is the lower-case form of its suffix.
    /// </summary>
    public const string FunctionTypeId_Manual = "manual";
    public const string FunctionTypeId_Occupancy = "occupancy";
    public const string FunctionTypeId_Regulation = "regulation";
    public const string FunctionTypeId_Timer = "timer";
    public const string FunctionTypeId_Remote = "remote";
  }
}
