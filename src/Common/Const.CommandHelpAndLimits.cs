/*
 * Holds shared static data for the lighting-control code: help texts for gear commands, two-letter
 * class codes, and numeric limits and masks for addresses, groups, scenes, ports, priorities and
 * colours. Every member is a public static field or a nested enum, so callers read values straight
 * off the type without creating an instance. The fields are static rather than const, so any code
 * can reassign them at run time and every reader then sees the new value. Initializers that refer
 * to other fields depend on declaration order, which matters because the class is partial.
 */
using System.Linq;
using System.Xml.Serialization;

namespace Common
{
  public partial class Const
  {
    #region Public Constructors
    /// <summary>
    /// Creating an instance gives no state of its own, since every field in the class is static.
    /// </summary>
    public Const()
    {
    }
    #endregion Public Constructors

    #region Public Fields
    //- Constraints --------------------------------------------------------------
    public static int Level_Decimals = 1;

    /// <summary>
    /// The Cmd_Help_ fields hold plain display text, with line breaks as \n and tabs as \t inside
    /// the strings. A name with two numbers, such as 016_031, covers a block of commands that share
    /// one text, and XXXX in that text stands for the position within the block.
    /// </summary>
    public static string Cmd_Help_000 = "Extinguish the lamp immediately without fading.";

    /// <summary>
    /// This text and several others refer to bit 4 of the status register, the fade-running bit
    /// described in Cmd_Help_144; bit 4 is the value 0x10.
    /// </summary>
    public static string Cmd_Help_001 = "Dim up 200 ms using the selected FADE RATE. During fading bit 4 on the " +
      "status register shall indicate a “fade is running”.\n\nNo change if the arc power level is already " +
      "at the \"MAX LEVEL\".\n\nIf this command is received again while it is being executed, the command " +
      "shall be re-triggered.\n\nThis command shall not cause lamps to be switched on.";

    public static string Cmd_Help_002 = "Dim down 200 ms using the selected FADE RATE. During fading bit 4 on " +
      "the status register shall indicate a “fade is running”.\n\nNo change if the arc power level is already " +
      "at the \"MIN LEVEL\".\n\nIf this command is received again while it is being executed, the command " +
      "shall be re-triggered.\n\nThis command shall not cause lamps to be switched off.";

    public static string Cmd_Help_003 = "Set the actual arc power level one step higher immediately without " +
      "fading.\n\nNo change if the arc power level is already at the \"MAX LEVEL\".\n\nThis command " +
      "shall not cause lamps to be switched on.";

    public static string Cmd_Help_004 = "Set the actual arc power level one step lower immediately without " +
      "fading.\n\nNo change if the arc power level is already at the \"MIN LEVEL\".\n\nThis command " +
      "shall not cause lamps to be switched off.";

    public static string Cmd_Help_005 = "Set the actual arc power level to the \"MAX LEVEL\" without fading. " +
      "If the lamp is off it shall be switched on with this command." +
      "\n\nDuring initialisation process the control gear shall start or restart an identification procedure " +
      "defined by the manufacturer after receiving this command. Any other arc power control command shall stop " +
      "the identification.\n\nNote: \tIdentification can be done optically simply by setting the light output " +
      "to maximum level.";

    public static string Cmd_Help_006 = "Set the actual arc power level to the \"MIN LEVEL\" without fading. " +
      "If the lamp is off it shall be switched on with this command." +
      "\n\nDuring initialisation process the control gear shall start or restart an identification procedure " +
      "defined by the manufacturer after receiving this command. Any other arc power control command shall stop " +
      "the identification.\n\nNote: \tIdentification can be done optically simply by setting the light output " +
      "to minimum level.\n\nThese identification procedures must be implemented in such a way as to facilitate " +
      "the unambiguous identification of individual control gear solely by means of commands 5 and 6 during the " +
      "addressing process.";

    /// <summary>
    /// Unlike Cmd_Help_004, stepping down from MIN LEVEL here switches the lamp off. Cmd_Help_008
    /// is the matching step up that can switch a lamp on.
    /// </summary>
    public static string Cmd_Help_007 = "Set the actual arc power level one step lower immediately without fading." +
      "\n\nIf the actual arc power level is already at the \"MIN LEVEL\", the lamp shall be switched off by " +
      "this command.";

    public static string Cmd_Help_008 = "Set the actual arc power level one step higher immediately without fading." +
      "\n\nIf the lamp is switched off, the lamp shall be switched on with this command and shall be set to the " +
      "\"MIN LEVEL\"";

    /// <summary>
    /// The 200 ms gap limit and the 358 steps/s floor are part of the displayed text only; no field
    /// in this class holds them as numbers.
    /// </summary>
    public static string Cmd_Help_009 = "This command marks the start of a direct arc power control (DAPC) " +
      "sequence that allows the control device to control the dimming speed dynamically." +
      "\n\nA DAPC sequence consists of a \"ENABLE DAPC SEQUENCE\" command, followed by several \"DIRECT ARC " +
      "POWER CONTROL\" commands separated by no more than 200 ms." +
      "\n\nThe DAPC sequence ends if 200 ms elapse without the gear receiving a \"DIRECT ARC POWER CONTROL\" " +
      "command. The DAPC sequence is aborted on receipt of an indirect arc power control command other than " +
      "command 9." +
      "\n\nDuring a DAPC sequence the ordinary FADE TIME is replaced by a fade time greater than or equal " +
      "to 200 ms. The speed of changing the arc power level may be limited to a maximum depending on the " +
      "capability of the control gear; this maximum must be at least 358 steps/s (FADE RATE 1). The ordinary " +
      "FADE TIME is automatically restored if the DAPC sequence ends." +
      "\n\nIf the actual arc power level is zero, the new level is adopted without fading.";

    /// <summary>
    /// The block 16 to 31 has 16 commands, one per scene, so XXXX runs from 0 to 15, matching
    /// Scene_Min and Scene_Max. A stored 255 (MASK) means the gear does not take part in that
    /// scene.
    /// </summary>
    public static string Cmd_Help_016_031 = "Set the actual arc power level to the value stored for scene XXXX " +
      "using the actual fade time. During fading bit 4 on the status register shall indicate a “fade is running”.\n\n" +
      "If the control gear does not belong to scene XXXX ('255' / 'MASK' is stored), the arc power level shall remain " +
      "unchanged.";

    public static string Cmd_Help_032 = "After the second reception of the command, the variables in the memory " +
      "(see clause 10) shall be changed to their reset values. It is not guaranteed that commands are received " +
      "properly within the next 300 ms.";

    public static string Cmd_Help_033 = "Store actual arc power level in the DTR.\n\nIn case of a lamp failure " +
      "the “virtual” Arc Power Level shall be stored.";

    /// <summary>
    /// The text gives the clamping order for a new MAX LEVEL. A DTR value below MIN LEVEL becomes
    /// MIN LEVEL, and MASK becomes 254.
    /// </summary>
    public static string Cmd_Help_042 = "Save the value in \"Data Transfer Register\" as new \"MAX LEVEL\"." +
      "\n\nIf this value is below the \"MIN LEVEL\" of the control gear then the “MIN LEVEL” shall be " +
      "stored as new “MAX LEVEL”.\n\nIf the “ACTUAL LEVEL” is above the new \"MAX LEVEL\" it should be " +
      "set to the new “MAX LEVEL” immediately without fading.\n\nIf the content of DTR is MASK then 254 shall be " +
      "stored as MAX LEVEL.";

    /// <summary>
    /// For MIN LEVEL the clamp works the other way. Below the physical minimum, the physical
    /// minimum is stored, while MASK or anything above MAX LEVEL stores MAX LEVEL. An ACTUAL LEVEL
    /// of 0 is left alone.
    /// </summary>
    public static string Cmd_Help_043 = "Save the value in \"Data Transfer Register\" as new \"MIN LEVEL\". If this " +
      "value is less than the \"PHYSICAL MIN LEVEL\" of the control gear, then store the \"PHYSICAL MIN LEVEL\" " +
      "as new \"MIN LEVEL\"." +
      "\n\nIf this value is MASK or is above the \"MAX LEVEL\" of the control gear, then store the " +
      "“MAX LEVEL” as new “MIN LEVEL”." +
      "\n\nIf the \"ACTUAL LEVEL\" is below the new \"MIN LEVEL\" it should be set to the new “MIN LEVEL” " +
      "immediately without fading, but if the \"ACTUAL LEVEL\" is \"0\" (OFF) it should not be affected by " +
      "\"STORE THE DTR AS MIN LEVEL\".";

    public static string Cmd_Help_044 = "Save the value in \"Data Transfer Register\" as new \"SYSTEM FAILURE LEVEL\".";

    public static string Cmd_Help_045 = "Save the value in \"Data Transfer Register\" as new \"POWER ON LEVEL\".";

    public static string Cmd_Help_064_079 = "Save the value in Data Transfer Register as a new level of the " +
      "scene XXXX.";

    /// <summary>
    /// Removing a gear from a scene stores 1111 1111, which is 255 and is the same MASK value
    /// Cmd_Help_016_031 checks for.
    /// </summary>
    public static string Cmd_Help_080_095 = "Remove the control gear from scene XXXX.\n\nRemoving the control " +
      "gear from scene XXXX means storing 1111 1111 (\"MASK\" or \"DON'T CHANGE\") in scene register XXXX.";

    /// <summary>
    /// The blocks 96 to 111 and 112 to 127 each hold 16 commands, one per group from 0 to 15,
    /// matching Group_Min and Group_Max.
    /// </summary>
    public static string Cmd_Help_096_111 = "Add the control gear to group XXXX.";

    public static string Cmd_Help_112_127 = "Remove the control gear from group XXXX.\n\nRemoving the control " +
      "gear from group XXXX means storing \"0\" in the corresponding bit of the group register.";

    /// <summary>
    /// The format 0AAA AAA1 puts the 6-bit address one place to the left with the low bit set. For
    /// example, address 5 is stored as 0000 1011, which is 11. Address 63, the value of
    /// Address_Max, is stored as 0111 1111, which is 127.
    /// </summary>
    public static string Cmd_Help_128 = "Save the value in the DTR as new short address." +
      "\n\nThe structure of the content of the DTR shall be: XXXX XXXX = 0AAA AAA1 or 1111 1111 (\"MASK\"). " +
      "MASK shall remove the short address." +
      "\n\nIf the values are invalid the command will be ignored.";

    public static string Cmd_Help_129 = "The command shall enable subsequent writes to memory. The write enabled " +
      "state shall be cancelled by reception of any other command than \"WRITE MEMORY LOCATION\" or \"ENABLE WRITE " +
      "MEMORY\" addressing the same control gear.";

    /// <summary>
    /// In the answer byte, bit n has the value 2 to the power n. For example, 0x14 (0001 0100)
    /// means lamp arc power on (bit 2) and fade running (bit 4), with every other flag at 0.
    /// </summary>
    public static string Cmd_Help_144 = "Answer is the following \"STATUS INFORMATION\" byte:." +
      "\n\nbit 0\tStatus of control gear; \"0\" = OK." +
      "\nbit 1\tLamp failure;  \"0\" = OK." +
      "\nbit 2\tLamp arc power on; \"0\" = OFF." +
      "\nbit 3\tQuery: Limit Error; \"0\" = Last requested arc power level is between MIN and MAX LEVEL or OFF." +
      "\nbit 4\tFade running; \"0\" = fade is ready; \"1\" = fade is running." +
      "\nbit 5\tQuery: \"RESET STATE\" \"0\" = \"No\"." +
      "\nbit 6\tQuery: Missing short address \"0\" = \"No\"." +
      "\nbit 7\tQuery: \"POWER FAILURE\" \"0\" = \"No\"; \"RESET\" or an arc power control command has been received " +
      "since last power-on." +
      "\n\nThe \"STATUS INFORMATION\" shall be available in the RAM of the control gear and shall be updated " +
      "regularly by the control gear according to the actual situation.";

    public static string Cmd_Help_145 = "Ask if there is a control gear with the given address that is able " +
      "to communicate. Answer shall be \"Yes\" or \"No\".";

    public static string Cmd_Help_146 = "Ask if there is a lamp problem at the given address. " +
      "Answer shall be \"Yes\" or \"No\".";

    public static string Cmd_Help_147 = "Ask if there is a lamp operating at the given address. " +
      "Answer shall be \"Yes\" or \"No\".";

    public static string Cmd_Help_148 = "Ask if the last requested arc power level at the given address could not " +
      "be met, because it is above the MAX LEVEL or below the MIN LEVEL. Answer shall be \"Yes\" or \"No\".";

    public static string Cmd_Help_149 = "Ask if the control gear is in \"RESET STATE\". " +
      "Answer shall be \"Yes\" or \"No\".";

    public static string Cmd_Help_150 = "Ask if the control gear has no short address. Answer shall be \"Yes\" or " +
      "\"No\"." +
      "\n\nThe answer shall be \"Yes\" if the control gear has no short address.";

    public static string Cmd_Help_151 = "Answer shall be 1.";

    public static string Cmd_Help_152 = "Answer shall be the content of the DTR as an 8 bit number.";

    public static string Cmd_Help_153 = "Answer shall be the device type as an 8 bit number. If the control gear " +
      "supports more than one device type the answer shall be 255 (\"MASK\")." +
      "\n\nThe coding of the device types is defined in Annex B of this standard.";

    public static string Cmd_Help_154 = "Answer shall be the \"PHYSICAL MINIMUM LEVEL\" as an 8 bit number.";

    public static string Cmd_Help_155 = "Answer shall be \"YES\" if the control gear has not received a \"RESET\" or " +
      "one of the following arc power control commands since the last power-on: \"DIRECT ARC POWER CONTROL\", " +
      "\"OFF\", \"RECALL MAX LEVEL\", \"RECALL MIN LEVEL\", \"STEP DOWN AND OFF\", \"ON AND STEP UP\", \"GO TO " +
      "SCENE\".";

    public static string Cmd_Help_156 = "Answer shall be the content of the DTR1 as an 8 bit number.";

    public static string Cmd_Help_157 = "Answer shall be the content of the DTR2 as an 8 bit number.";

    public static string Cmd_Help_160 = "Answer shall be the actual arc power level. During preheating and " +
      "whenever there is a lamp error  the answer shall be \"MASK\".";

    public static string Cmd_Help_161 = "Answer shall be this level as an 8 bit number.";

    public static string Cmd_Help_162 = "Answer shall be this level as an 8 bit number.";

    public static string Cmd_Help_163 = "Answer shall be this level as an 8 bit number.";

    public static string Cmd_Help_164 = "Answer shall be this level as an 8 bit number.";

    public static string Cmd_Help_165 = "Answer shall be XXXX YYYY, where XXXX is the fade time and YYYY is the " +
      "fade rate.";

    /// <summary>
    /// For example, an answer of 0x05 (0000 0101) means membership of groups 0 and 2. The same byte
    /// in Cmd_Help_193 means groups 8 and 10.
    /// </summary>
    public static string Cmd_Help_176_191 = "Answer shall be the arc power level of scene XXXX as an 8 bit number.";

    public static string Cmd_Help_192 = "Answer shall be the membership of groups 0-7 as an 8-bit value.\n\nOne " +
      "bit for each group. LSB = group 0.\n\n\"0\" = not belonging to group. \"1\" = belonging to group.";

    public static string Cmd_Help_193 = "Answer shall be the membership of groups 8-15 as an 8-bit value.\n\n" +
      "One bit for each group. LSB = group 8.\n\n\"0\" = not belonging to group. \"1\" = belonging to group.";

    /// <summary>
    /// These three texts, from Cmd_Help_194 to 196, each cover one byte of a 24-bit random address,
    /// from high to low.
    /// </summary>
    public static string Cmd_Help_194 = "Answer shall be the 8 high bits of the random address.";

    public static string Cmd_Help_195 = "Answer shall be the 8 mid bits of the random address.";

    public static string Cmd_Help_196 = "Answer shall be the 8 low bits of the random address.";

    /// <summary>
    /// A read here also moves the DTR forward by one, so repeated reads step through consecutive
    /// locations of the bank chosen by DTR1.
    /// </summary>
    public static string Cmd_Help_197 = "Answer shall be the 8-bit content of a memory location. The memory bank " +
      "is selected by the content of DTR1 and the address is given by the content of DTR." +
      "\n\nThe content of the following memory location, if inside the valid address range, shall be " +
      "automatically transferred to the DTR2." +
      "\n\nAfter the content of the memory location is read, the content of DTR shall be incremented. Reading " +
      "from the last accessible memory location shall cause the internal address to point to an invalid memory " +
      "location." +
      "\n\nIf the address points to an invalid memory location or the selected memory bank is not implemented " +
      "the command shall be ignored.";

    public static string Cmd_Help_256 = "Special mode processes shall be terminated.";

    public static string Cmd_Help_257 = "Store 8 bit value XXXX XXXX to DTR.";

    /// <summary>
    /// The second byte picks which gear reacts: 0 means all gear, 0AAA AAA1 means one short
    /// address, and 1111 1111 means gear with no short address. This is the same encoding as in
    /// Cmd_Help_128.
    /// </summary>
    public static string Cmd_Help_258 = "This command shall be received a second time within 100 ms (nominal) " +
      "before it is executed in order to reduce the probability of incorrect reception. No other commands " +
      "addressing the same control gear shall be sent between these two commands, otherwise the first such " +
      "command and command 258 shall be ignored." +
      "\n\nThe command shall start or re-trigger a 15 minute timer; the addressing commands 259 to 270 shall " +
      "only be processed whilst this timer is running. The other commands shall still be processed during this " +
      "period.\n\nThis time period shall be aborted with the \"TERMINATE\" command.\n\nThe reaction of " +
      "control gear receiving this command depends on the content of the 2nd byte:" +
      "\nXXXX XXXX = 0000 0000\tAll control gear shall react" +
      "\nXXXX XXXX = 0AAA AAA1\tControl gear with the address AAAAAAb shall react." +
      "\nXXXX XXXX = 1111 1111\tControl gear without short address shall react.";

    public static string Cmd_Help_259 = "This command shall be received a second time within 100 ms (nominal) " +
      "before it is executed in order to reduce the probability of incorrect reception. No other commands " +
      "addressing the same control gear shall be sent between these two commands, otherwise the first such " +
      "command 259 shall be ignored." +
      "\n\nThe control gear shall generate a new random address on receipt of this command.\n\nThe new " +
      "random address shall be available within a time period of 100 ms.";

    /// <summary>
    /// A gear answers YES when its random address is less than or equal to the search address. For
    /// example, with search address 0x7FFFFF, a gear holding 0x400000 answers and one holding
    /// 0x900000 does not.
    /// </summary>
    public static string Cmd_Help_260 = "The control gear shall compare its random address with the combined " +
      "search address stored in SEARCHADDRH, SEARCHADDRM and SEARCHADDRL. If its random address is less than or " +
      "equal to the combined search address stored in SEARCHADDRH, SEARCHADDRM and SEARCHADDRL then the control " +
      "gear shall answer \"YES\".";

    public static string Cmd_Help_261 = "The control gear whose random address is equal to the combined search " +
      "address stored in SEARCHADDRH, SEARCHADDRM and SEARCHADDRL shall be excluded from the compare process. " +
      "This control gear shall not be excluded from the initialisation process.";

    public static string Cmd_Help_264 = "The 8 high bits of the search address.";

    public static string Cmd_Help_265 = "The 8 mid bits of the search address.";

    /// <summary>
    /// The three bytes combine as high shifted left 16, mid shifted left 8, then low. For example,
    /// 0x12, 0x34 and 0x56 give the search address 0x123456.
    /// </summary>
    public static string Cmd_Help_266 = "The 8 low bits of the search address." +
      "\n\nThe combination of the three addresses from command 264 to 266 shall constitute the 24-bit search " +
      "address HHHH HHHH MMMM MMMM LLLL LLLL.";

    public static string Cmd_Help_267 = "The control gear shall store the received 6-bit address as its short " +
      "address if it is selected." +
      "\n\n\"Selected\" means:." +
      "\n\n- The control gear’s random address is equal to the combined search address stored in SEARCHADDRH, " +
      "SEARCHADDRM and SEARCHADDRL." +
      "\n\n- The control gear is physically selected. Physical selection shall be detected by the control gear " +
      "if a lamp is electrically disconnected from the control gear after reception of Command 270." +
      "\n\nThe short address shall be deleted by receiving the following completion of command 267 " +
      "in the following form." +
      "\n\n1011 0111 1111 1111 \tmeaning \"delete the short address\".";

    public static string Cmd_Help_268 = "The control gear shall answer ”YES” if the received 6-bit short address " +
      "is equal to its own short address.";

    public static string Cmd_Help_269 = "The control gear shall answer its short address if the random address is " +
      "equal to the search address or the control gear is physically selected. The format of the answer shall be " +
      "0AAA AAA1 or MASK.";

    public static string Cmd_Help_270 = "If a control gear receives this command, it shall cancel its physical " +
      "selection and shall set the control gear to \"Physical Selection Mode\". In this mode the compare of SEARCH " +
      "and RANDOM ADDRESS shall be disabled.";

    /// <summary>
    /// The text allows X from 0 to 254, so 255 is the one byte value outside the range stated here.
    /// </summary>
    public static string Cmd_Help_272 = "X = 0 to 254. This command shall be received before an application " +
      "extended command (224 – 255)." +
      "\n\nThis command shall be processed without the use of the INITIALISE command." +
      "\n\nA device must not react to a command which belongs to the application extended commands of a device " +
      "type different from its own." +
      "\n\nAll devices shall be able to respond in an appropriate way to the standard range of commands." +
      "\n\nThe coding of the device types is specified in the particular parts 2XX of IEC 62386." +
      "\n\nIn Annex B a list of the defined device types is given." +
      "\n\nNote 1 \tControl devices should be able to identify individual devices and store the relationship " +
      "between device's individual address and the device type in a persistent memory.";

    public static string Cmd_Help_273 = "Store 8 bit value XXXX XXXX to DTR1.";

    public static string Cmd_Help_274 = "Store 8 bit value XXXX XXXX to DTR2.";

    /// <summary>
    /// Like Cmd_Help_197, this advances the DTR after each command, including ignored writes to
    /// read-only locations. Consecutive writes therefore fill consecutive addresses.
    /// </summary>
    public static string Cmd_Help_275 = "If memory is write enabled, the value given by XXXX XXXX shall be stored in a " +
      "memory location. The memory bank is selected by the content of DTR1 and the address is given by the content " +
      "of DTR.." +
      "\n\nAfter the execution of this command, the content of DTR shall be incremented. Writing to the last " +
      "accessible memory location shall cancel the write enabled state after processing the command." +
      "\n\nThis command shall be ignored if the memory is not write enabled, if the address is outside of " +
      "the valid range or if the selected memory bank is not implemented." +
      "\n\nWrites to valid addresses which are designated as read-only by the manufacturer, shall be ignored " +
      "except that the content of DTR shall be incremented by 1." +
      "\n\nIf the memory location can be written to, the command shall cause a back-channel answer containing " +
      "the value written.\n\nNOTE\tSimultaneous writes to several devices is likely to cause corruption of the " +
      "back-channel answer.";

    /// <summary>
    /// The fourteen CLASS_ID_ codes are all distinct two-letter strings, so a code on its own tells
    /// the kinds apart. A new kind needs a code not already taken; CD and CX, for example, are in
    /// use under names that do not abbreviate to them.
    /// </summary>
    public static string CLASS_ID_action = "AC";
    public static string CLASS_ID_actionItem = "AI";
    public static string CLASS_ID_actionMapping = "AM";
    public static string CLASS_ID_ballast2Group = "BG";
    public static string CLASS_ID_condition = "CN";
    public static string CLASS_ID_conditionItem = "CI";
    public static string CLASS_ID_conditionItemValue = "CX";
    public static string CLASS_ID_conditionValue = "CV";
    public static string CLASS_ID_coupler = "CD";
    public static string CLASS_ID_group = "GP";
    public static string CLASS_ID_room = "RM";
    public static string CLASS_ID_scene = "SC";
    public static string CLASS_ID_timerEvent = "TE";
    public static string CLASS_ID_unit = "UT";

    /// <summary>
    /// The value is 2 and no other field in this class refers to it.
    /// </summary>
    public static int MaxLogicDevices = 2;
    /// <summary>
    /// The minimum and maximum are both 10, so the range they bound contains only the single value
    /// 10.
    /// </summary>
    public static int LockTimeMin = 10;
    public static int LockTimeMax = 10;

    /// <summary>
    /// The value -1 lies outside the valid range 0 to 63, so it cannot clash with a real short
    /// address.
    /// </summary>
    public static int Address_Invalid = -1;
    public static int Address_Min = 0;
    /// <summary>
    /// Addresses 0 to 63 give 64 values, which equals Ballast_Max. 63 is also the largest number
    /// that fits the 6 bits of Bralatix_Adr_Mask.
    /// </summary>
    public static int Address_Max = 63;
    /// <summary>
    /// The value 255 is the largest 8-bit number, the same value the help texts call MASK.
    /// </summary>
    public static int Address_Max_Range = 255;
    public static int Ballast_Max = 64;
    public static int Group_Min = 0;
    /// <summary>
    /// Groups 0 to 15 give 16 groups, and the group-membership answers in Cmd_Help_192 and 193
    /// split them into two bytes of 8.
    /// </summary>
    public static int Group_Max = 15;
    public static int Scene_Min = 0;
    public static int Scene_Max = 15;

    /// <summary>
    /// The value is 12 and nothing else in this class depends on it.
    /// </summary>
    public static int XML_MaxEntryCnt = 12;

    /// <summary>
    /// The five priorities are distinct values from 1 to 5. Whether a lower number outranks a
    /// higher one is decided by the code that compares them.
    /// </summary>
    public static int Priority_CommandSequence = 1;
    public static int Priority_ManualLightlevel = 2;
    public static int Priority_InputDevice = 3;
    public static int Priority_QueryAndFirstConfiguration = 4;
    public static int Priority_AutomaticLightlevel = 5;

    /// <summary>
    /// 0x3F is binary 0011 1111, so masking keeps the low six bits. For example, 0x45 &amp; 0x3F
    /// gives 5, which recovers the address from a group-flagged value.
    /// </summary>
    public static int Bralatix_Adr_Mask = 0x3F;
    /// <summary>
    /// 0x40 is bit 6, the first bit above Bralatix_Adr_Mask, so it never overlaps a short address. For
    /// example, 0x40 | 5 gives 0x45 (69).
    /// </summary>
    public static int Bralatix_Group = 0x40;
    /// <summary>
    /// Shifting by 8 moves a value entirely above the low byte, which holds everything
    /// Bralatix_Adr_Mask and Bralatix_Group can set (at most 0x7F). For example, 3 shifted left by
    /// 8 is 0x300.
    /// </summary>
    public static int Bralatix_Port_Shift = 8;

    /// <summary>
    /// Both invalid markers are -1, which lies below every valid port (0 to 3) and every valid
    /// address.
    /// </summary>
    public static int ValueInvalid = -1;
    public static int Port_Invalid = -1;
    public static int Port_A = 0;
    public static int Port_B = 1;
    public static int Port_C = 2;
    public static int Port_D = 3;
    /// <summary>
    /// Port_Amount is Port_Max plus one, the count of ports A to D.
    /// </summary>
    public static int Port_Amount = 4;

    /// <summary>
    /// Static field initializers run in declaration order, so Port_Min and Port_Max get their
    /// values only because Port_A and Port_D are declared above them. Moved earlier, Port_Max would
    /// read 0 instead of 3.
    /// </summary>
    public static int Port_Min = Port_A;
    public static int Port_Max = Port_D;
    /// <summary>
    /// 3 is binary 11, covering ports 0 to 3 in two bits. For example, 6 &amp; 3 gives 2, which is
    /// Port_C.
    /// </summary>
    public static int Port_Mask = 3;

    /// <summary>
    /// The value 100.0 is a double, unlike the int limits above.
    /// </summary>
    public static double SceneDefault = 100.0;

    /// <summary>
    /// Each of the three channels is 255, the largest 8-bit value, so the default colour is full
    /// red, green and blue together.
    /// </summary>
    public static int Color_Red = 255;
    public static int Color_Green = 255;
    public static int Color_Blue = 255;
    /// <summary>
    /// The default of 3000.0 lies inside the range from Color_Temperature_Min (1300.0) to
    /// Color_Temperature_Max (8000.0).
    /// </summary>
    public static double Color_Temperature = 3000.0;
    public static double Color_Temperature_Min = 1300.0;
    public static double Color_Temperature_Max = 8000.0;

    /// <summary>
    /// The mask 3 is exactly Led (1) OR Buzzer (2), so the two modes are separate bits and can be
    /// set together. For example, a value of 7 masked with 3 gives 3, meaning both are on.
    /// </summary>
    public static int EBusGatewayDisplayModeMask = 3;
    public static int EBusGatewayDisplayModeLed = 1;
    public static int EBusGatewayDisplayModeBuzzer = 2;

    /// <summary>
    /// The enum values are set explicitly, so each name keeps its number even if members are
    /// reordered. Magic is 3 here but 1 in TypeProductId.
    /// </summary>
    public enum TypeHardwareId { None = 0, Magic = 3 };
    public enum TypeProductId { None = 0, Magic = 1, Professional = 2 };
    #endregion Public Fields

    #region Public Fields
    /// <summary>
    /// The required version is 1.
    /// </summary>
    public static int xmlFileVersionRequired = 1;
    #endregion Public Fields

    #region Public Fields
    /// <summary>
    /// The two default room IDs share the same suffix and differ only in the FC_ or SE_ prefix.
    /// Comparing on the full string is what keeps them apart.
    /// </summary>
    public static string Flexcon_DefaultRoom_Id = "FC_Room_686fdec7-f18f-490c-b1b3-f40be63abf26";
    public static string SystemEvents_DefaultRoom_Id = "SE_Room_686fdec7-f18f-490c-b1b3-f40be63abf26";

    #endregion Public Fields
  }
}
