namespace DaliControlGear
{
    #region Delegate

    /// <summary>
    /// Same signature as DelegateDaliInterfaceReply in the device namespaces, but a separate type
    /// that cannot be assigned to it directly.
    /// </summary>
    public delegate void DlgEventHandler(bool replyTimeout, bool replyError, byte reply);

    // 19.09.2018 Für Resultat bei Control Gear Suche
    public delegate void ControlGearSearchResultEventHandler(bool ok);

    /// <summary>
    /// @brief Delegate User for update info
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="replyError">replymode false = replystring / true = errormessge</param>
    /// <param name="parError">parString if replymode == true</param>
    public delegate void UpdateInfoEventHandler(object sender, bool replyError, string parError);

    /// <summary>
    /// @brief Delegate for result MemoryBankRead
    /// </summary>
    /// <param name="address">worked address</param>
    public delegate void DelegateMemoryBankResult(byte address);

    #endregion // Delegate

    #region Enum

    /// <summary>
    /// @brief Contens Enumeration of the DTR request 
    /// </summary>
    public enum TypeContentDtr : byte
    {
        /// <summary>
        /// Nothing is 0, and member n after it sits at byte 2n - 1: p109_P0_LowByte is 4 and lies
        /// at byte 7. Values are implicit, so reordering members breaks this mapping.
        /// </summary>
        Nothing,                                            // undefinierter zustand

        p109_x_LowByte,                                     // byte 1
        p109_y_LowByte,                                     // byte 3
        p109_Mired_LowByte,                                 // byte 5

        p109_P0_LowByte,                                    // byte 7
        p109_P1_LowByte,                                    // byte 9
        p109_P2_LowByte,                                    // byte 11
        p109_P3_LowByte,                                    // byte 13
        p109_P4_LowByte,                                    // byte 15
        p109_P5_LowByte,                                    // byte 17

        p109_MinMired_LowByte,                              // byte 19
        p109_MaxMired_LowByte,                              // byte 21
        p109_PhysMinMired_LowByte,                          // byte 23
        p109_PhysMaxMired_LowByte,                          // byte 25

        p109_Temp_x_LowByte,                                // byte 27
        p109_Temp_y_LowByte,                                // byte 29
        p109_Temp_Mired_LowByte,                            // byte 31
    }

    /// <summary>
    /// @brief Contens Enumeration of the DTR1 request 
    /// </summary>
    public enum TypeContentDtr1 : byte
    {
        Nothing,                                            // undefinierter zustand

        /// <summary>
        /// Members 1 to 9 sit at byte 2(n - 1), just before their low byte in TypeContentDtr. For
        /// example, x has its high byte at 0 and its low byte at 1.
        /// </summary>
        p109_x_HighByte,                                    // byte 0
        p109_y_HighByte,                                    // byte 2
        p109_Mired_HighByte,                                // byte 4

        p109_P0_HighByte,                                   // byte 6
        p109_P1_HighByte,                                   // byte 8
        p109_P2_HighByte,                                   // byte 10
        p109_P3_HighByte,                                   // byte 12
        p109_P4_HighByte,                                   // byte 14
        p109_P5_HighByte,                                   // byte 16

        /// <summary>
        /// The six colour channels are single bytes at 18 to 23, with no low-byte partner.
        /// </summary>
        p109_Red,                                           // byte 18
        p109_Green,                                         // byte 19
        p109_Blue,                                          // byte 20
        p109_White,                                         // byte 21
        p109_Amber,                                         // byte 22
        p109_Freecolour,                                    // byte 23

        p109_MinMired_HighByte,                             // byte 24
        p109_MaxMired_HighByte,                             // byte 26
        p109_PhysMinMired_HighByte,                         // byte 28
        p109_PhysMaxMired_HighByte,                         // byte 30

        p109_Temp_x_HighByte,                               // byte 32
        p109_Temp_y_HighByte,                               // byte 34
        p109_Temp_Mired_HighByte,                           // byte 36
    }

    /// <summary>
    /// @brief Contens Enumeration of the DTR2 request 
    /// </summary>
    public enum TypeContentDtr2 : byte
    {
        /// <summary>
        /// Only Nothing is defined, so every DTR2 content reads as undefined.
        /// </summary>
        Nothing,                                            // undefinierter zustand
    }

    /// <summary>
    /// @brief Contens Enumeration of the QueryColourValue request 
    /// </summary>
    public enum TypeQueryColourValue : byte
    {
        /// <summary>
        /// Members 1 to 22 match TypeContentDtr1 in both name and value, so casting between the two
        /// keeps their meaning. p109_Temp_ColourType (23, byte 38) exists only here.
        /// </summary>
        Nothing,                                            // undefinierter zustand

        p109_x_HighByte,                                    // byte 0
        p109_y_HighByte,                                    // byte 2
        p109_Mired_HighByte,                                // byte 4

        p109_P0_HighByte,                                   // byte 6
        p109_P1_HighByte,                                   // byte 8
        p109_P2_HighByte,                                   // byte 10
        p109_P3_HighByte,                                   // byte 12
        p109_P4_HighByte,                                   // byte 14
        p109_P5_HighByte,                                   // byte 16

        p109_Red,                                           // byte 18
        p109_Green,                                         // byte 19
        p109_Blue,                                          // byte 20
        p109_White,                                         // byte 21
        p109_Amber,                                         // byte 22
        p109_Freecolour,                                    // byte 23

        p109_MinMired_HighByte,                             // byte 24
        p109_MaxMired_HighByte,                             // byte 26
        p109_PhysMinMired_HighByte,                         // byte 28
        p109_PhysMaxMired_HighByte,                         // byte 30

        p109_Temp_x_HighByte,                               // byte 32
        p109_Temp_y_HighByte,                               // byte 34
        p109_Temp_Mired_HighByte,                           // byte 36

        p109_Temp_ColourType,                               // byte 38
    }

    #endregion // Enum

    #region Class

    #endregion // Class
}
