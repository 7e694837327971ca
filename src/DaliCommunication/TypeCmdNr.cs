/*
 * Gives every command identifier an int value, in numeric bands: plain Cmd_ names and Cmd_258
 * variants from 0 to 279, named members such as Nothing and Error at 280 to 285, a CmdO_ run at
 * 286 to 335, Cmd_C names in the 10000s and 11000s, Cmd_Cd and Cmd_CdS names from 20000 to 21092,
 * and Cmd_Iec names from 196608 upward. Most members take the previous value plus one, so their
 * value depends on their position in the list, not on their name. Many explicit values repeat what
 * counting would have given anyway. A member inserted into the counted run just before such a
 * value therefore silently duplicates it, which C# allows without error.
 */
namespace DaliCommunication
{
    /// <summary>
    /// No base type is given, so it is int, which the values up to 197219 need.
    /// </summary>
    public enum TypeCmdNr
    {
        Cmd_0 = 0, Cmd_1, Cmd_2, Cmd_3, Cmd_4, Cmd_5, Cmd_6, Cmd_7, Cmd_8, Cmd_9, Cmd_10,
        Cmd_11, Cmd_12, Cmd_13, Cmd_14, Cmd_15, Cmd_16, Cmd_17, Cmd_18, Cmd_19, Cmd_20,
        Cmd_21, Cmd_22, Cmd_23, Cmd_24, Cmd_25, Cmd_26, Cmd_27, Cmd_28, Cmd_29, Cmd_30,
        Cmd_31, Cmd_32, Cmd_33, Cmd_34, Cmd_35, Cmd_36, Cmd_37, Cmd_38, Cmd_39, Cmd_40,
        Cmd_41, Cmd_42, Cmd_43, Cmd_44, Cmd_45, Cmd_46, Cmd_47, Cmd_48, Cmd_49, Cmd_50,
        Cmd_51, Cmd_52, Cmd_53, Cmd_54, Cmd_55, Cmd_56, Cmd_57, Cmd_58, Cmd_59, Cmd_60,
        Cmd_61, Cmd_62, Cmd_63, Cmd_64, Cmd_65, Cmd_66, Cmd_67, Cmd_68, Cmd_69, Cmd_70,
        Cmd_71, Cmd_72, Cmd_73, Cmd_74, Cmd_75, Cmd_76, Cmd_77, Cmd_78, Cmd_79, Cmd_80,
        Cmd_81, Cmd_82, Cmd_83, Cmd_84, Cmd_85, Cmd_86, Cmd_87, Cmd_88, Cmd_89, Cmd_90,
        Cmd_91, Cmd_92, Cmd_93, Cmd_94, Cmd_95, Cmd_96, Cmd_97, Cmd_98, Cmd_99, Cmd_100,
        Cmd_101, Cmd_102, Cmd_103, Cmd_104, Cmd_105, Cmd_106, Cmd_107, Cmd_108, Cmd_109, Cmd_110,
        Cmd_111, Cmd_112, Cmd_113, Cmd_114, Cmd_115, Cmd_116, Cmd_117, Cmd_118, Cmd_119, Cmd_120,
        Cmd_121, Cmd_122, Cmd_123, Cmd_124, Cmd_125, Cmd_126, Cmd_127, Cmd_128, Cmd_129, Cmd_130,
        Cmd_131, Cmd_132, Cmd_133, Cmd_134, Cmd_135, Cmd_136, Cmd_137, Cmd_138, Cmd_139, Cmd_140,
        Cmd_141, Cmd_142, Cmd_143, Cmd_144, Cmd_145, Cmd_146, Cmd_147, Cmd_148, Cmd_149, Cmd_150,
        Cmd_151, Cmd_152, Cmd_153, Cmd_154, Cmd_155, Cmd_156, Cmd_157, Cmd_158, Cmd_159, Cmd_160,
        Cmd_161, Cmd_162, Cmd_163, Cmd_164, Cmd_165, Cmd_166, Cmd_167, Cmd_168, Cmd_169, Cmd_170,
        Cmd_171, Cmd_172, Cmd_173, Cmd_174, Cmd_175, Cmd_176, Cmd_177, Cmd_178, Cmd_179, Cmd_180,
        Cmd_181, Cmd_182, Cmd_183, Cmd_184, Cmd_185, Cmd_186, Cmd_187, Cmd_188, Cmd_189, Cmd_190,
        Cmd_191, Cmd_192, Cmd_193, Cmd_194, Cmd_195, Cmd_196, Cmd_197, Cmd_198, Cmd_199, Cmd_200,
        Cmd_201, Cmd_202, Cmd_203, Cmd_204, Cmd_205, Cmd_206,
        /// <summary>
        /// No member has 207 or 208; Cmd_206 ends the first run and Cmd_209 restarts the count.
        /// </summary>
        Cmd_209 = 209, Cmd_210, Cmd_211, Cmd_212, Cmd_213, Cmd_214, Cmd_215, Cmd_216, Cmd_217,
        Cmd_218, Cmd_219, Cmd_220, Cmd_221, Cmd_222, Cmd_223, Cmd_224, Cmd_225, Cmd_226, Cmd_227,
        Cmd_228, Cmd_229, Cmd_230, Cmd_231, Cmd_232, Cmd_233, Cmd_234, Cmd_235, Cmd_236, Cmd_237,
        Cmd_238, Cmd_239, Cmd_240, Cmd_241, Cmd_242, Cmd_243, Cmd_244, Cmd_245, Cmd_246, Cmd_247,
        Cmd_248, Cmd_249, Cmd_250, Cmd_251, Cmd_252, Cmd_253, Cmd_254, Cmd_255, Cmd_256, Cmd_257,
        /// <summary>
        /// Cmd_258_All is set back to 258 and so shares Cmd_258's value; Enum.ToString may return
        /// either name for 258, and Cmd_259 counts on from it.
        /// </summary>
        Cmd_258, Cmd_258_All = 258, Cmd_259, Cmd_260, Cmd_261, Cmd_262, Cmd_263, Cmd_264, Cmd_265,
        Cmd_266, Cmd_267, Cmd_268, Cmd_269, Cmd_270, Cmd_271, Cmd_272, Cmd_273, Cmd_274,
        /// <summary>
        /// Cmd_276 is 276, so Cmd_258_Address = 277 follows without a gap and Cmd_258_Invalid is
        /// 279.
        /// </summary>
        Cmd_275, Cmd_276, Cmd_258_Address = 277, Cmd_258_UnAddress, Cmd_258_Invalid,
        /// <summary>
        /// Nothing is pinned to 280, one past Cmd_258_Invalid; Error to Cmd_CouplerSignal count on
        /// to 285, and CmdO_Init_O = 286 continues without a gap.
        /// </summary>
        Nothing = 280,
        Error,
        Cmd_Unknown,
        Cmd_ArcPower,
        Cmd_Sirius,
        Cmd_CouplerSignal,
        CmdO_Init_O = 286,
        CmdO_Init_S, CmdO_Init_R, CmdO_Init_A, CmdO_Init_M,
        /// <summary>
        /// CmdO_ digits do not match values: CmdO_Init_M is 290, CmdO_1 291, CmdO_16 306, CmdO_152
        /// 307 and CmdO_267 321.
        /// </summary>
        CmdO_1,
        CmdO_2,
        CmdO_3,
        CmdO_4,
        CmdO_5,
        CmdO_6,
        CmdO_7,
        CmdO_8,
        CmdO_9,
        CmdO_10,
        CmdO_11,
        CmdO_12,
        CmdO_13,
        CmdO_14,
        CmdO_15,
        CmdO_16,
        CmdO_152,
        CmdO_156,
        CmdO_157,
        CmdO_256, CmdO_257, CmdO_258, CmdO_259, CmdO_260, CmdO_261, CmdO_262, CmdO_263, CmdO_264, CmdO_265,
        CmdO_266, CmdO_267,
        /// <summary>
        /// CmdO_1000 = 322 is the next counted value after CmdO_267, and CmdO_1258 ends at 335.
        /// </summary>
        CmdO_1000 = 322, CmdO_1001, CmdO_1002, CmdO_1003, CmdO_1004, CmdO_1005, CmdO_1006, CmdO_1007,
        CmdO_1008, CmdO_1016, CmdO_1032, CmdO_1256, CmdO_1257, CmdO_1258,
        /// <summary>
        /// From here each Cmd_C name's digits equal its value, e.g. Cmd_C10013 is 10013, because
        /// every gap in the digits has an explicit value; this holds through Cmd_C11017.
        /// </summary>
        Cmd_C10012 = 10012,
        Cmd_C10013,
        Cmd_C10032 = 10032,
        Cmd_C10033,
        Cmd_C10039 = 10039,
        Cmd_C10040,
        Cmd_C10041,
        Cmd_C10042,
        Cmd_C10128 = 10128,
        Cmd_C10129,
        Cmd_C10144 = 10144,
        Cmd_C10145,
        Cmd_C10146,
        Cmd_C10147,
        Cmd_C10148,
        Cmd_C10149,
        Cmd_C10150,
        Cmd_C10151,
        Cmd_C10152,
        Cmd_C10153,
        Cmd_C10154,
        Cmd_C10155,
        Cmd_C10156,
        Cmd_C10157,
        Cmd_C10158,
        Cmd_C10159,
        Cmd_C10160,
        Cmd_C10161,
        Cmd_C10162,
        Cmd_C10194 = 10194,
        Cmd_C10195,
        Cmd_C10196,
        Cmd_C10197,
        Cmd_C10256 = 10256,
        Cmd_C10257,
        Cmd_C10258,
        Cmd_C10259,
        Cmd_C10260,
        Cmd_C10261,
        Cmd_C10264 = 10264,
        Cmd_C10265,
        Cmd_C10266,
        Cmd_C10267,
        Cmd_C10268,
        Cmd_C10269,
        Cmd_C10270,
        Cmd_C10273 = 10273,
        Cmd_C10274,
        Cmd_C10275,

        Cmd_C11001 = 11001,
        Cmd_C11002,
        Cmd_C11003,
        Cmd_C11004,
        Cmd_C11005,
        Cmd_C11006,
        Cmd_C11007,
        Cmd_C11008,
        Cmd_C11009,
        Cmd_C11010,
        Cmd_C11011,
        Cmd_C11012,
        Cmd_C11013,
        Cmd_C11014,
        Cmd_C11015,
        Cmd_C11016,
        Cmd_C11017,

        /// <summary>
        /// 11018 is also the next counted value after Cmd_C11017.
        /// </summary>
        Cmd_CdSignal = 11018,

        /// <summary>
        /// Each Cmd_Cd value is 20000 plus the name's digits, e.g. Cmd_Cd1023 is 21023, with an
        /// explicit value at every gap up to Cmd_Cd1066 at 21066.
        /// </summary>
        Cmd_Cd0000 = 20000, Cmd_Cd0032 = 20032, Cmd_Cd0033, Cmd_Cd0041 = 20041, Cmd_Cd0042,
        Cmd_Cd0128 = 20128, Cmd_Cd0129, Cmd_Cd0144 = 20144,
        Cmd_Cd0145, Cmd_Cd0148 = 20148, Cmd_Cd0149, Cmd_Cd0150, Cmd_Cd0151, Cmd_Cd0152, Cmd_Cd0154 = 20154, Cmd_Cd0156 = 20156,
        Cmd_Cd0157, Cmd_Cd0160 = 20160, Cmd_Cd0162 = 20162, Cmd_Cd0194 = 20194, Cmd_Cd0195, Cmd_Cd0196, Cmd_Cd0197,
        Cmd_Cd1001 = 21001, Cmd_Cd1002, Cmd_Cd1003, Cmd_Cd1004, Cmd_Cd1005, Cmd_Cd1007 = 21007, Cmd_Cd1008, Cmd_Cd1009,
        Cmd_Cd1010, Cmd_Cd1012 = 21012, Cmd_Cd1013, Cmd_Cd1014, Cmd_Cd1015, Cmd_Cd1016, Cmd_Cd1017, Cmd_Cd1018,
        Cmd_Cd1019, Cmd_Cd1020, Cmd_Cd1021, Cmd_Cd1022, Cmd_Cd1023, Cmd_Cd1032 = 21032, Cmd_Cd1033,
        Cmd_Cd1036 = 21036, Cmd_Cd1037, Cmd_Cd1038, Cmd_Cd1039, Cmd_Cd1040, Cmd_Cd1041, Cmd_Cd1042, Cmd_Cd1043,
        Cmd_Cd1044, Cmd_Cd1045, Cmd_Cd1046, Cmd_Cd1048 = 21048, Cmd_Cd1049, Cmd_Cd1050, Cmd_Cd1051,
        Cmd_Cd1052, Cmd_Cd1053, Cmd_Cd1054, Cmd_Cd1055, Cmd_Cd1056, Cmd_Cd1057, Cmd_Cd1064 = 21064,
        Cmd_Cd1065, Cmd_Cd1066,
        /// <summary>
        /// Cmd_CdS0 = 21067 follows Cmd_Cd1066, and CdS digits do not match values: Cmd_CdS32 is
        /// 21081, Cmd_CdS260 is 21090, and the two Iec coupler signals after it are 21091 and
        /// 21092.
        /// </summary>
        Cmd_CdS0 = 21067, Cmd_CdS1, Cmd_CdS2, Cmd_CdS3, Cmd_CdS4, Cmd_CdS5, Cmd_CdS6, Cmd_CdS7,
        Cmd_CdS8, Cmd_CdS9, Cmd_CdS10, Cmd_CdS11, Cmd_CdS12, Cmd_CdS13, Cmd_CdS32, Cmd_CdS33,
        Cmd_CdS48, Cmd_CdS49, Cmd_CdS50,
        Cmd_CdS256, Cmd_CdS257, Cmd_CdS258, Cmd_CdS259, Cmd_CdS260, Cmd_IecCouplerSignal, Cmd_IecCouplerPowerNotificationSignal,
        /// <summary>
        /// 196608 is 0x30000, and each Cmd_IecID value is 0x30000 plus the name's hex digits, e.g.
        /// Cmd_IecID_1A is 0x3001A; gaps are covered by explicit values.
        /// </summary>
        Cmd_IecID_00 = 196608, Cmd_IecID_01, Cmd_IecID_10 = 196624, Cmd_IecID_11, Cmd_IecID_14 = 196628,
        Cmd_IecID_15, Cmd_IecID_16, Cmd_IecID_17,
        Cmd_IecID_18, Cmd_IecID_19, Cmd_IecID_1A, Cmd_IecID_1B, Cmd_IecID_1C, Cmd_IecID_1D, Cmd_IecID_1E,
        Cmd_IecID_1F, Cmd_IecID_20, Cmd_IecID_21, Cmd_IecID_30 = 196656, Cmd_IecID_31, Cmd_IecID_32,
        Cmd_IecID_33, Cmd_IecID_34,
        Cmd_IecID_35, Cmd_IecID_36, Cmd_IecID_37, Cmd_IecID_38, Cmd_IecID_39, Cmd_IecID_3A, Cmd_IecID_3B,
        Cmd_IecID_3C, Cmd_IecID_3D, Cmd_IecID_3E, Cmd_IecID_3F, Cmd_IecID_40, Cmd_IecID_41, Cmd_IecID_42,
        Cmd_IecID_43, Cmd_IecID_44, Cmd_IecID_45, Cmd_IecID_46, Cmd_IecID_47, Cmd_IecID_48, Cmd_IecID_49,
        Cmd_IecID_61 = 196705, Cmd_IecID_62, Cmd_IecID_63, Cmd_IecID_64, Cmd_IecID_65, Cmd_IecID_66,
        Cmd_IecID_67,
        Cmd_IecID_80 = 196736, Cmd_IecID_81, Cmd_IecID_82, Cmd_IecID_83, Cmd_IecID_84, Cmd_IecID_86 = 196742,
        Cmd_IecID_88 = 196744, Cmd_IecID_89, Cmd_IecID_8A, Cmd_IecID_8B, Cmd_IecID_8C, Cmd_IecID_8D,
        Cmd_IecID_8E, Cmd_IecID_8F, Cmd_IecID_90,

        /// <summary>
        /// Cmd_IecII uses base 0x30100 (196864) the same way, e.g. Cmd_IecII_1D = 196893 is
        /// 0x3011D.
        /// </summary>
        Cmd_IecII_00 = 196864, Cmd_IecII_01, Cmd_IecII_02, Cmd_IecII_03,
        Cmd_IecII_0A = 196874, Cmd_IecII_0B, Cmd_IecII_0C, Cmd_IecII_0D, Cmd_IecII_0E, Cmd_IecII_0F,
        Cmd_IecII_10, Cmd_IecII_11, Cmd_IecII_1D = 196893, Cmd_IecII_1E, Cmd_IecII_1F, Cmd_IecII_20, Cmd_IecII_21, Cmd_IecII_22, Cmd_IecII_23,
        Cmd_IecII_24, Cmd_IecII_25, Cmd_IecII_26, Cmd_IecII_29 = 196905, Cmd_IecII_2A, Cmd_IecII_2B, Cmd_IecII_2C, Cmd_IecII_2D,
        Cmd_IecII_2E, Cmd_IecII_2F, Cmd_IecII_30, Cmd_IecII_31, Cmd_IecII_32, Cmd_IecII_33,
        Cmd_IecII_3C = 196924, Cmd_IecII_3D, Cmd_IecII_3E, Cmd_IecII_3F,
        Cmd_IecII_61 = 196961, Cmd_IecII_62, Cmd_IecII_63, Cmd_IecII_64, Cmd_IecII_65, Cmd_IecII_66, Cmd_IecII_67, Cmd_IecII_68,
        Cmd_IecII_80 = 196992, Cmd_IecII_81, Cmd_IecII_82, Cmd_IecII_83, Cmd_IecII_84, Cmd_IecII_86 = 196998, Cmd_IecII_88 = 197000, Cmd_IecII_89,
        Cmd_IecII_8A, Cmd_IecII_8B, Cmd_IecII_8C, Cmd_IecII_8D, Cmd_IecII_8E, Cmd_IecII_8F, Cmd_IecII_90, Cmd_IecII_91, Cmd_IecII_92,

        /// <summary>
        /// Cmd_IecIF uses base 0x30200 (197120), so Cmd_IecIF_4F ends at 0x3024F, which is 197199.
        /// </summary>
        Cmd_IecIF_10 = 197136, Cmd_IecIF_11, Cmd_IecIF_12, Cmd_IecIF_13, Cmd_IecIF_14, Cmd_IecIF_15, Cmd_IecIF_16, Cmd_IecIF_17, Cmd_IecIF_18,
        Cmd_IecIF_27 = 197159, Cmd_IecIF_28, Cmd_IecIF_29, Cmd_IecIF_2A, Cmd_IecIF_2B, Cmd_IecIF_2C, Cmd_IecIF_2D, Cmd_IecIF_2E,
        Cmd_IecIF_2F,
        Cmd_IecIF_47 = 197191, Cmd_IecIF_48, Cmd_IecIF_49, Cmd_IecIF_4A, Cmd_IecIF_4B, Cmd_IecIF_4C, Cmd_IecIF_4D, Cmd_IecIF_4E,
        Cmd_IecIF_4F,

        /// <summary>
        /// 197200 is one past Cmd_IecIF_4F and does not follow the hex pattern; the IS names count
        /// on to Cmd_IecIS_C9xx at 197219.
        /// </summary>
        Cmd_IecIS_C100 = 197200, Cmd_IecIS_C101, Cmd_IecIS_C102, Cmd_IecIS_C103, Cmd_IecIS_C104, Cmd_IecIS_C105, Cmd_IecIS_C106, Cmd_IecIS_C107, Cmd_IecIS_C108, Cmd_IecIS_C109,
        Cmd_IecIS_C10A, Cmd_IecIS_C120, Cmd_IecIS_C121, Cmd_IecIS_C130, Cmd_IecIS_C131, Cmd_IecIS_C132, Cmd_IecIS_C133, Cmd_IecIS_C5xx, Cmd_IecIS_C7xx, Cmd_IecIS_C9xx
    }
}
