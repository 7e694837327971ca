/*
 * Builds the right-click and toolbar menu entries for nodes of the application tree: control gear,
 * mix devices and groups on the output side, and couplers and their single inputs on the input
 * side. Each DlgBuildMenuList_ method receives a node's element, its tag and its NodeTagInfo, and
 * appends entries to parNodeTagInfo.ControlMenu. An entry is an icon key (or null), a caption
 * passed twice and a handler, plus an explicit destination or the node info where the chosen
 * overload takes them. Which entries appear depends on state read from the shared
 * actualApplication field: whether its DALI unit reports bus voltage, option flags whose Wert is
 * tested, supported features, and the user's access right from GlobalAccessValue. The order of the
 * AddMenuEntry calls is the order in which entries are added, and every method discards any
 * exception raised while building.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;
using CloudEmma;

namespace DaliApplication.Controls
{
    public partial class AppTreeControl : System.Windows.Forms.UserControl
    {
        #region Dialog Build Menu List

        /// <summary>
        /// Builds the menu for the node holding all DALI outputs; the element and tag arguments are
        /// not read. Add-devices is added first for any non-null node info. Search, locate,
        /// lamp-failure check and colour set-up follow only when the DALI unit reports voltage.
        /// Emergency light, prepared configuration, auto-RGB, advanced ECG properties and test
        /// devices then depend on feature support, option flags and access rights.
        /// </summary>
        public void DlgBuildMenuList_AllDaliOutputs(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppOutputRoot_AllDaliOutputs]
            // Any exception ends the method silently: entries after the failing call are not added
            // and the caller sees no error.
            try
            {
                // With no node info there is no ControlMenu to fill, so the method adds nothing.
                if (parNodeTagInfo != null)
                {
                    string m_tmp;
                    // Holds the voltage result from the test below so the emergency-light
                    // condition can reuse it; it stays false when the unit is missing or reports
                    // no voltage.
                    bool IsDaliVoltageOk = false;

                    // add device ..............................................................................
                    m_tmp = Common.Resource.GetString("IDS_M_AddDevices");
                    // The resource text fills both caption arguments; the trailing parNodeTagInfo
                    // is passed with Handler_ControlGearAndMixAdd. This entry does not depend on
                    // the bus state.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_ControlGearAndMixAdd, parNodeTagInfo);

                    // The tests run left to right, so IsDaliVoltageOk is only called once
                    // actualApplication and daliUnit are known to be non-null; if either is null
                    // or there is no voltage, every bus-dependent entry in this block is skipped.
                    if (actualApplication != null && actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk())
                    {
                        // Set here so that later checks in this method see that the bus had
                        // voltage when the menu was built.
                        IsDaliVoltageOk = true;

                        // search fot new devices ..............................................................
                        if (actualApplication != null && actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true)
                        {
                            // Search for new devices is added inside the voltage block, directly
                            // after add-devices, with the magnifier icon.
                            m_tmp = Common.Resource.GetString("IDS_M_SearchDevices");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp,
                                Handler_ControlGearSearchForNew, parNodeTagInfo);
                        }

                        // inventory DALI devices
                        m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                        // Locate entry with the "LocalisationDevice" icon, wired to
                        // Handler_ControlGearNaming; it also needs bus voltage because it sits
                        // inside the same block.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp,
                            Handler_ControlGearNaming, parNodeTagInfo);

                        //Check lamp failure
                        m_tmp = Common.Resource.GetString("IDS_L_CheckLampFailure");
                        // The lamp-failure check is offered here for the whole output tree; its
                        // handler receives the node info.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("CheckLampFailure", m_tmp, m_tmp,
                            Handler_CheckLampFailure, parNodeTagInfo);

                        // actualApplication is already known to be non-null inside this block; the
                        // colour set-up entry also needs the visibleTunableWhite option's Wert to
                        // be true.
                        if (actualApplication.applicationOptions.visibleTunableWhite.Wert == true)
                        {
                            m_tmp = Common.Resource.GetString("IDS_L_ColorDeviceTypeSetUp");
                            // This overload names ContextMenu as the destination explicitly,
                            // unlike the four entries above, which use the overload without a
                            // destination.
                            parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp,
                              ControlMenuEntry.Destination.ContextMenu, Handler_ColorDeviceTypeSetUp, parNodeTagInfo);
                        }
                    }
                    // The emergency-light entry first needs the unit to report the EmergencyLight
                    // feature; the null tests guard the CheckIfFeatureSupported call.
                    if (actualApplication != null && actualApplication.daliUnit != null && actualApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EmergencyLight) == true)
                    {
                        // Looked up by XML name; the as-cast gives null when no such element
                        // exists or it is of another type.
                        RestDeviceAdapter localAdapter = actualApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                        // Example: with no bus voltage but an adapter whose ConnectionMode is
                        // Cloud, the entry is still added; with no voltage and an adapter that is
                        // null or not in Cloud mode, it is left out.
                        if (IsDaliVoltageOk == true || (localAdapter != null && localAdapter.ConnectionMode == RestDeviceAdapter.TypeConnectionMode.Cloud))
                        {
                            m_tmp = Common.Resource.GetString("IDS_EmergencyLight");
                            // Passes no icon key and no node info, only the context-menu
                            // destination and Handler_EmergencyLightDialog.
                            parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp,
                          ControlMenuEntry.Destination.ContextMenu, Handler_EmergencyLightDialog);
                        }
                    }
                  
                    // The prepared-configuration entry depends only on the visiblePresetConfig
                    // option; it is reached whether or not the bus has voltage.
                    if (actualApplication != null && actualApplication.applicationOptions.visiblePresetConfig.Wert == true)
                    {
                        // This caption is fixed text, not a resource string, so it is not
                        // localised.
                        m_tmp = "Prepared Configuration";
                        parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp,
                           ControlMenuEntry.Destination.ContextMenu, Handler_PresetConfig);
                    }

                    // make RGB-devices from absence colour devices/groups .................................
                    m_tmp = Common.Resource.GetString("IDS_M_AutoMakeRgb");
                    // Added for every non-null node info, after the conditional entries above, to
                    // the context menu with the "SetInactive" icon key.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("SetInactive", m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                         Handler_AutoGenerateRgbDevices, parNodeTagInfo);

                    // Requires both ExpertIII access and the visibleValuableData option; either
                    // one alone does not add the entry.
                    if (GlobalAccessValue.CheckAccess(AccessRight.ExpertIII) == true &&
                        actualApplication != null && actualApplication.applicationOptions.visibleValuableData.Wert == true)
                    {
                        m_tmp = Common.Resource.GetString("IDS_L_AdvancedEcgProperties");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                            Handler_ValuableDataDialog, parNodeTagInfo);
                    }
                    // Needs Experimental access and a DALI unit, but not bus voltage; the caption
                    // is fixed text and the handler receives no node info.
                    if (GlobalAccessValue.CheckAccess(AccessRight.Experimental) == true &&
                         actualApplication != null && actualApplication.daliUnit != null)
                    {
                        m_tmp = "Make test DALI devices";
                        parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp,
                            ControlMenuEntry.Destination.ContextMenu, Handler_MakeTestDaliDevicesDialog);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            #endregion
        }
        /// <summary>
        /// Builds the menu for the ECG container node. It offers the same add, bus-dependent and
        /// emergency-light entries as the all-outputs builder, then entries that remove unused
        /// virtual gear, switch virtual or unused gear inactive, switch all gear active, and
        /// generate RGB devices. Advanced ECG properties (ExpertIII with the option set) and
        /// problem analysis (Service access) come last.
        /// </summary>
        public void DlgBuildMenuList_ECGContainer(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppOutputRoot_ECGContainer]  
            // Any exception discards the rest of the menu build without reporting it.
            try
            {
                if (parNodeTagInfo != null)
                {
                    string m_tmp = string.Empty;
                    // Records the voltage result for the emergency-light condition further down.
                    bool IsDaliVoltageOk = false;

                    // add device ..............................................................................
                    m_tmp = Common.Resource.GetString("IDS_M_AddDevices");
                    // Add-devices comes first and does not depend on the bus state.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_ControlGearAndMixAdd,
                        parNodeTagInfo);

                    // actualApplication is dereferenced here without a null test; if it is null,
                    // the exception is caught and only the add-devices entry has been added.
                    if (actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true)
                    {
                        // Kept so the emergency-light test can reuse the voltage result.
                        IsDaliVoltageOk = true;

                        // search fot new devices ..............................................................
                        m_tmp = Common.Resource.GetString("IDS_M_SearchDevices");
                        // Search, locate and lamp-failure entries are added only while the bus has
                        // voltage.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp,
                            Handler_ControlGearSearchForNew, parNodeTagInfo);

                        // inventory DALI devices
                        m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp,
                            Handler_ControlGearNaming, parNodeTagInfo);

                        //Check lamp failure
                        m_tmp = Common.Resource.GetString("IDS_L_CheckLampFailure");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("CheckLampFailure", m_tmp, m_tmp,
                            Handler_CheckLampFailure, parNodeTagInfo);

                        // Colour-type set-up also needs the tunable-white option to be visible.
                        if (actualApplication.applicationOptions.visibleTunableWhite.Wert == true)
                        {
                            m_tmp = Common.Resource.GetString("IDS_L_ColorDeviceTypeSetUp");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp,
                              ControlMenuEntry.Destination.ContextMenu, Handler_ColorDeviceTypeSetUp, parNodeTagInfo);
                        }
                    }
                    // Same rule as on the all-outputs root: the emergency-light feature must be
                    // supported, and the bus must have voltage or the REST adapter must be in
                    // Cloud mode.
                    if (actualApplication != null && actualApplication.daliUnit != null && actualApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EmergencyLight) == true)
                    {
                        // The as-cast yields null for a missing adapter, which makes the Cloud
                        // test below false.
                        RestDeviceAdapter localAdapter = actualApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                        // Example: voltage OK, adapter null gives true through the first operand,
                        // so the entry is added.
                        if (IsDaliVoltageOk == true || (localAdapter != null && localAdapter.ConnectionMode == RestDeviceAdapter.TypeConnectionMode.Cloud))
                        {
                            m_tmp = Common.Resource.GetString("IDS_EmergencyLight");
                            parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp,
                          ControlMenuEntry.Destination.ContextMenu, Handler_EmergencyLightDialog);
                        }
                    }

                    // remove unused virtual devices ...........................................................
                    if (HelperCheckExistUnusedVirtualGear())
                    {
                        // Offered only when HelperCheckExistUnusedVirtualGear returns true;
                        // otherwise the entry is absent, not shown disabled.
                        m_tmp = Common.Resource.GetString("IDS_M_RemoveUnusedVirtual");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp,
                            ControlMenuEntry.Destination.ContextMenu, Handler_BallastsDeleteAllUnused, parNodeTagInfo);
                    }

                    // set virtual devices to expert mode ......................................................
                    m_tmp = Common.Resource.GetString("IDS_M_VirtualSetInactive");
                    // Switches virtual gear to inactive; this one passes the node info to its
                    // handler, unlike the next two entries.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("SetInactive", m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                         Handler_SetVirtualGearToInaktive, parNodeTagInfo);


                    // set virtual devices to expert mode ......................................................
                    m_tmp = Common.Resource.GetString("IDS_M_UnusedSetInactive");
                    // Setting unused gear inactive uses no icon and no node info.
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                         Handler_SetUnusedGearToInaktive);


                    // set all devices to advanced mode ........................................................
                    m_tmp = Common.Resource.GetString("IDS_M_AllSetActive");
                    // Setting all gear active uses the same argument pattern as the entry above.
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                         Handler_SetAllGearToAktive);


                    // make RGB-devices from absence colour devices/groups .................................
                    m_tmp = Common.Resource.GetString("IDS_M_AutoMakeRgb");
                    // Same auto-RGB entry and icon as on the all-outputs root.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("SetInactive", m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                         Handler_AutoGenerateRgbDevices, parNodeTagInfo);

                    // ExpertIII access and the visibleValuableData option must both be true.
                    if (GlobalAccessValue.CheckAccess(AccessRight.ExpertIII) == true &&
                        actualApplication.applicationOptions.visibleValuableData.Wert == true)
                    {
                        m_tmp = Common.Resource.GetString("IDS_L_AdvancedEcgProperties");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                              Handler_ValuableDataDialog, parNodeTagInfo);
                    }

                    // Service access adds the problem-analysis entry with a fixed, non-localised
                    // caption.
                    if (GlobalAccessValue.CheckAccess(AccessRight.Service) == true)
                    {
                        m_tmp = "Analysing problems";
                        parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                              Handler_EcgFixProblems, parNodeTagInfo);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds the menu for the mix-device container; its only entry adds a mix device through
        /// Handler_ControlGearMixAdd, whatever the bus state.
        /// </summary>
        public void DlgBuildMenuList_MixContainer(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppOutputRoot_MixContainer]  
            try
            {
                if (parNodeTagInfo != null)
                {
                    // Overwritten on the next step; the initial value is not used.
                    string m_tmp = "";

                    // add mix device ..........................................................................
                    m_tmp = Common.Resource.GetString("IDS_M_AddDevices");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_ControlGearMixAdd,
                        parNodeTagInfo);
                }
            }
            catch (System.Exception)
            {
            }
            #endregion
        }
        /// <summary>
        /// Builds the menu for a single gear node. Locate needs bus voltage. Delete is offered for
        /// an AppOutput_BLGear that is virtual or when the user has ExpertI access, and also for
        /// elements whose XmlName names a mired, RGB or RGBW mix. Problem analysis needs a ballast
        /// and Service access. The lamp-failure check needs voltage and a non-virtual ballast.
        /// </summary>
        public void DlgBuildMenuList_ECG(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppOutput_BLGear]  
            // An exception here, including from a null actualApplication, ends the build silently.
            try
            {
                if (parNodeTagInfo != null)
                {
                    string m_tmp = string.Empty;
                    // Remembered for the lamp-failure test at the end of the method.
                    bool IsDaliVoltageOk = false;

                    if (actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true)
                    {
                        IsDaliVoltageOk = true;

                        // inventory DALI devices
                        m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                        // Locate is the only entry added directly inside the voltage block; the
                        // lamp-failure check is deferred until the ballast is known.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp, Handler_ControlGearNaming, parNodeTagInfo);

                    }

                    // The as-cast gives null for elements that are not AppOutput_BLGear, which
                    // skips every ballast-only entry below.
                    AppOutput_BLGear localBallast = element as AppOutput_BLGear;
                    // Evaluated once and reused for the delete condition.
                    bool IsExpert = GlobalAccessValue.CheckAccess(AccessRight.ExpertI);
                    if (localBallast != null)
                    {
                        // remove virtual devices ...............................................................
                        if (localBallast.IsVirtual || IsExpert == true)
                        {
                            // Example: a real ballast with IsVirtual false gets Delete only for
                            // users with ExpertI; a virtual ballast gets it at any access level.
                            m_tmp = Common.Resource.GetString("IDS_Delete");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp, Handler_ECGDelete, parNodeTagInfo);
                        }
                    }
                    // Problem analysis appears only for a ballast element and Service access; its
                    // caption is fixed text.
                    if (localBallast != null && GlobalAccessValue.CheckAccess(AccessRight.Service) == true)
                    {
                        m_tmp = "Analysing problems";
                        parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                              Handler_EcgFixProblems, parNodeTagInfo);
                    }
                    // Mix devices are recognised by comparing XmlName with the class names of
                    // AppOutput_MiredMix, AppOutput_RgbMix and AppOutput_RgbwMix, and they get the
                    // same Handler_ECGDelete entry.
                    if (element != null)
                    {
                        // remove Mix devices ...............................................................

                        if (element.XmlName == typeof(AppOutput_MiredMix).Name ||
                            element.XmlName == typeof(AppOutput_RgbMix).Name ||
                             element.XmlName == typeof(AppOutput_RgbwMix).Name)
                        {
                            m_tmp = Common.Resource.GetString("IDS_Delete");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp, Handler_ECGDelete, parNodeTagInfo);

                        }

                    }


                    // All three must hold: voltage was OK when the menu was built, the element is
                    // a ballast, and that ballast is not virtual.
                    if (IsDaliVoltageOk == true && localBallast != null && localBallast.IsVirtual == false)
                    {
                        //Check lamp failure
                        m_tmp = Common.Resource.GetString("IDS_L_CheckLampFailure");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("CheckLampFailure", m_tmp, m_tmp, Handler_CheckLampFailure, parNodeTagInfo);

                    }
                }
            }
            catch (System.Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds the menu for the group container: make a new group, locate devices when the bus
        /// has voltage, delete unused groups, and make a group from all unused gear. Element and
        /// tag are not read.
        /// </summary>
        public void DlgBuildMenuList_Groups(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppOutputRoot_GroupContainer]
            try
            {
                if (parNodeTagInfo != null)
                {
                    string m_tmp = string.Empty;

                    // make new group ..........................................................................
                    m_tmp = Common.Resource.GetString("IDS_M_MakeGroups");
                    // Make-group is added unconditionally for non-null node info.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_ControlGroupAdd,
                        parNodeTagInfo);

                    // actualApplication is dereferenced without a null test; a null value throws,
                    // the exception is caught, and only make-group has been added.
                    if (actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true)
                    {
                        // inventory DALI devices
                        m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp, Handler_ControlGearNaming, parNodeTagInfo);

                    }

                    // remove unused groups ....................................................................
                    m_tmp = Common.Resource.GetString("IDS_M_DeleteUnusedGroups");
                    // Deleting unused groups goes to the context menu explicitly and is offered
                    // whether or not unused groups exist.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                        Handler_GroupsDeleteAllUnused, parNodeTagInfo);


                    m_tmp = Common.Resource.GetString("IDS_M_MakeGroupUnusedGears");
                    // Added after the delete entry, with the "NewGroupUnused" icon; its handler
                    // receives the node info.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("NewGroupUnused", m_tmp, m_tmp, Handler_GroupAddAllUnusedGear,
                        parNodeTagInfo);

                }
            }
            catch (System.Exception)
            {
            }
            #endregion
        }
        /// <summary>
        /// Builds the menu for a single group node, whose only entry deletes the group through
        /// Handler_GroupDelete.
        /// </summary>
        public void DlgBuildMenuList_Group(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppOutput_BalGroup]
            try
            {
                if (parNodeTagInfo != null)
                {
                    string m_tmp = string.Empty;

                    // remove group ............................................................................
                    m_tmp = Common.Resource.GetString("IDS_Delete");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp, Handler_GroupDelete,
                        parNodeTagInfo);
                }
            }
            catch (System.Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds the menu for a gear item inside a group, whose only entry removes it from the
        /// group. parNodeTagInfo is not tested here; a null value throws inside the try and no
        /// entry is added.
        /// </summary>
        public void DlgBuildMenuList_GroupGear(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppOutput_GearGroupItem]  
            try
            {

                // remove device from group ................................................................
                String m_tmp = Common.Resource.GetString("IDS_M_Remove");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp, Handler_GroupRemoveGear,
                    parNodeTagInfo);

            }
            catch (System.Exception)
            {
            }
            #endregion
        }
        /// <summary>
        /// Builds the menu for a mix group, whose only entry selects devices for it through
        /// Handler_MixGroupAddGear; a null parNodeTagInfo is absorbed by the catch.
        /// </summary>
        public void DlgBuildMenuList_MixGroup(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string m_tmp = Common.Resource.GetString("IDS_M_SelectDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_MixGroupAddGear,
                    parNodeTagInfo);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Builds the menu for a device inside a mix group, whose only entry removes it through
        /// Handler_MixGroupRemoveGear.
        /// </summary>
        public void DlgBuildMenuList_MixGroupGear(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {

                // remove Device ....................................................................
                String m_tmp = Common.Resource.GetString("IDS_M_Remove");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp, Handler_MixGroupRemoveGear,
                    parNodeTagInfo);

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Builds the menu for a mix light node, whose only entry removes it through
        /// Handler_RemoveMixLight.
        /// </summary>
        public void DlgBuildMenuList_MixLight(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {

                // remove Device ....................................................................
                String m_tmp = Common.Resource.GetString("IDS_M_Remove");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp, Handler_RemoveMixLight,
                    parNodeTagInfo);

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Builds the menu for the coupler container on the input side. Add is offered only when
        /// the template flag exists and is false. Search, locate, light-level monitor and sensor
        /// calibration need bus voltage. Prepared configuration, removal of unused virtual inputs
        /// and the merge-ECU entry each have their own condition. The inactive and active switches
        /// for inputs are always added.
        /// </summary>
        public void DlgBuildMenuList_Coupler(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppInputRoot_CouplerContainer]  
            try
            {
                if (parNodeTagInfo != null)
                {
                    // Reused for each caption below.
                    string m_tmp = "";

                    // add device ........................................................
                    if (actualApplication != null && actualApplication.onlyTemplate != null && actualApplication.onlyTemplate.Wert == false)
                    {
                        // Example: onlyTemplate missing (null) or Wert true leaves the add entry
                        // out; only a present flag with Wert false adds it.
                        m_tmp = Common.Resource.GetString("IDS_M_AddDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_CouplerAdd,
                            parNodeTagInfo);
                    }

                    // Unlike the single-input builders, every bus-dependent coupler entry here is
                    // guarded against a null actualApplication and daliUnit before the voltage
                    // call.
                    if (actualApplication != null && actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true)
                    {

                        // search for new devices ......................................................
                        m_tmp = Common.Resource.GetString("IDS_M_SearchDevices");
                        // Search for new inputs uses Handler_CouplerInputSearchForNew, the same
                        // handler as the single-input node menus.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp,
                            Handler_CouplerInputSearchForNew, parNodeTagInfo);

                        // locate device ...............................................................
                        m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp,
                            Handler_InputDeviceNaming, parNodeTagInfo);

                        // make bringness and contrast adjustment  .....................................
                        m_tmp = Common.Resource.GetString("IDS_M_LightLevelMonitor");
                        // The light-level monitor is offered at container level without checking
                        // the kind of input.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("BrightnessAndContrastAdjustment", m_tmp, m_tmp,
                            Handler_LightSensorTest, parNodeTagInfo);

                        // regulation set up light
                        m_tmp = Common.Resource.GetString("IDS_L_SensorCalibration");
                        // Sensor calibration is added here whenever the bus has voltage, with no
                        // check for regulation actions, unlike the single-input menus.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("RegulationSetUpLight", m_tmp, m_tmp,
                            Handler_RegulationCalibration, parNodeTagInfo);

                    }

                    if (actualApplication != null && actualApplication.applicationOptions.visiblePresetConfig.Wert == true)
                    {
                        // Fixed, non-localised caption, gated on the same visiblePresetConfig
                        // option as the output root.
                        m_tmp = "Prepared Configuration";
                        parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp,
                           ControlMenuEntry.Destination.ContextMenu, Handler_PresetConfig);
                    }

                    // remove unused virtual devices .............................................
                    if (actualApplication != null && actualApplication.inputContainer.ExistUnusedVitualDaliInputs() == true)
                    {
                        // Offered only when inputContainer reports unused virtual DALI inputs.
                        m_tmp = Common.Resource.GetString("IDS_M_RemoveUnusedVirtual");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp,
                            Handler_CouplerDeleteAll, parNodeTagInfo);
                    }

                    // set virtual inputs to expert mode ..........................................
                    m_tmp = Common.Resource.GetString("IDS_M_VirtualSetInactive");
                    // Virtual inputs inactive, unused inputs inactive and all inputs active are
                    // added in this order for every non-null node info, with no icon and no node
                    // info.
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                         Handler_SetVirtualInputToInaktive);

                    // set all devices to advanced mode ........................................................
                    m_tmp = Common.Resource.GetString("IDS_M_UnusedSetInactive");
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                        Handler_SetUnusedInputToInaktive);

                    // set all devices to advanced mode ........................................................
                    m_tmp = Common.Resource.GetString("IDS_M_AllSetActive");
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                         Handler_SetAllInputToAktive);

                    //TorveRex Hub
                    if (actualApplication != null && actualApplication.CheckCanRepearEcuGateway() == true)
                    {
                        // The merge-ECU entry appears only when CheckCanRepearEcuGateway returns
                        // true.
                        m_tmp = Common.Resource.GetString("IDS_M_MergeEcu");
                        parNodeTagInfo.ControlMenu.AddMenuEntry(null, m_tmp, m_tmp, ControlMenuEntry.Destination.ContextMenu,
                             Handler_RepearEcu);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds the menu for a coupler node: add coupler and delete entries first, then search,
        /// locate, light-level monitor and sensor calibration when the bus has voltage. Element and
        /// tag are not read.
        /// </summary>
        public void DlgBuildMenuList_CouplerDevice(Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppInput_Coupler]
            try
            {
                if (parNodeTagInfo != null)
                {
                    string m_tmp = "";

                    // add device ..............................................................................
                    m_tmp = string.Format(Common.Resource.GetString("IDS_Add2"), Common.Resource.GetString("IDS_Coupler"));
                    // The caption is built by inserting the IDS_Coupler text into the IDS_Add2
                    // format with string.Format; a format without a {0} placeholder leaves the
                    // inserted word out.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_CouplerAdd,
                        parNodeTagInfo);

                    // remove all devices ......................................................................
                    m_tmp = string.Format(Common.Resource.GetString("IDS_DeleteAll"), Common.Resource.GetString("IDS_Couplers"));
                    // Caption built from the IDS_DeleteAll format with the IDS_Couplers text
                    // inserted; the entry is wired to Handler_CouplerDeleteSingle.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp,
                        Handler_CouplerDeleteSingle, parNodeTagInfo);

                    // actualApplication is dereferenced here without a null test; a null value
                    // throws after the two entries above have been added.
                    if (actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true)
                    {

                        // search for new devices ......................................................
                        m_tmp = Common.Resource.GetString("IDS_M_SearchDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp,
                            Handler_CouplerInputSearchForNew, parNodeTagInfo);

                        // locate device ...............................................................
                        m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp,
                            Handler_InputDeviceNaming, parNodeTagInfo);

                        // make bringness and contrast adjustment  .....................................
                        m_tmp = Common.Resource.GetString("IDS_M_LightLevelMonitor");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("BrightnessAndContrastAdjustment", m_tmp, m_tmp,
                            Handler_LightSensorTest, parNodeTagInfo);

                        // regulation set up ...........................................................
                        m_tmp = Common.Resource.GetString("IDS_L_SensorCalibration");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("RegulationSetUpLight", m_tmp, m_tmp,
                            Handler_RegulationCalibration, parNodeTagInfo);
                    }
                }
            }
            catch
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds the menu for a node grouping one kind of single input, named by tag. Add is
        /// always offered. Search and locate need bus voltage and a string tag. The light-level
        /// monitor needs the tag to equal AppInput_CouplerLightSensor's class name. Calibration
        /// also needs a regulation or twilight light-list action.
        /// </summary>
        public void DlgBuildMenuList_CouplerInputSingle(Element element, object tag,
               NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppInputRoot_CouplerInputSingle]  
            try
            {
                if (parNodeTagInfo != null)
                {
                    string m_tmp = "";

                    // add device ..............................................................................
                    m_tmp = Common.Resource.GetString("IDS_M_AddDevices");
                    // Add uses Handler_InputSingleAdd, not the coupler add handler.
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", m_tmp, m_tmp, Handler_InputSingleAdd,
                        parNodeTagInfo);

                    // A tag that is not a string, or null, fails the is test, so only the add
                    // entry is built.
                    if (actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true &&
                        tag is string)
                    {
                        // The cast is safe here because the is test in the condition has just
                        // passed.
                        string localTag = (string)tag;

                        // search for new devices ......................................................
                        m_tmp = Common.Resource.GetString("IDS_M_SearchDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", m_tmp, m_tmp,
                            Handler_CouplerInputSearchForNew, parNodeTagInfo);

                        // locate device ...............................................................
                        m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp,
                            Handler_InputDeviceNaming, parNodeTagInfo);

                        // make bringness and contrast adjustment  .....................................
                        if (localTag == typeof(AppInput_CouplerLightSensor).Name)
                        {
                            // Only light-sensor groups get the light-level monitor; its tag is
                            // compared with the class name AppInput_CouplerLightSensor.
                            m_tmp = Common.Resource.GetString("IDS_M_LightLevelMonitor");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("BrightnessAndContrastAdjustment", m_tmp, m_tmp,
                                Handler_LightSensorTest, parNodeTagInfo);

                            // regulation set up ...........................................................

                            if (actualApplication.actionContainer.GetElementByXmlName("AppAction_Regulation_LightList") != null ||
                                 actualApplication.actionContainer.GetElementByXmlName("AppAction_TwilightCondition_LightList") != null)
                            {
                                // Calibration is offered only if actionContainer has an element
                                // named AppAction_Regulation_LightList or
                                // AppAction_TwilightCondition_LightList; it is tested on each menu
                                // build.
                                m_tmp = Common.Resource.GetString("IDS_L_SensorCalibration");
                                parNodeTagInfo.ControlMenu.AddMenuEntry("RegulationSetUpLight", m_tmp, m_tmp,
                                    Handler_RegulationCalibration, parNodeTagInfo);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds the menu for one input item. It reads the input from parNodeTagInfo.element
        /// rather than the element argument and uses tag only as a type name. Delete, locate,
        /// button/switch conversion and light-sensor entries follow, each with its own condition;
        /// nothing is added unless tag is a string and the input has a ConnectDeviceTitel.
        /// </summary>
        public void DlgBuildMenuList_CouplerInputSingleItem(Element element, object tag,
               NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppInput_CouplerButton...]
            try
            {
                if (parNodeTagInfo != null)
                {
                    string localTag;
                    string m_tmp;

                    m_tmp = "";


                    // as string gives null for any non-string tag, which skips the whole body.
                    localTag = tag as string;
                    if (localTag != null)
                    {
                        // Taken from the node info, so the element parameter has no effect on this
                        // menu.
                        AppInput localInput = parNodeTagInfo.element as AppInput;
                        // An input without a ConnectDeviceTitel gets no entries at all.
                        if (localInput != null && localInput.ConnectDeviceTitel != null)
                        {
                            {

                                // ExpertI lets the user delete non-virtual inputs as well; virtual
                                // ones can be deleted at any access level.
                                bool IsExpert = GlobalAccessValue.CheckAccess(AccessRight.ExpertI);
                                if (localInput.IsVirtual || IsExpert == true)
                                {

                                    // remove Device ...............................................................
                                    m_tmp = Common.Resource.GetString("IDS_Delete");
                                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp,
                                        Handler_CouplerInputSingleDelete, parNodeTagInfo);
                                }

                                // actualApplication is dereferenced without a null test; a throw
                                // here keeps any delete entry already added.
                                if (actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk() == true)
                                {
                                    // locate device ...............................................................
                                    m_tmp = Common.Resource.GetString("IDS_M_LocateDevices");
                                    parNodeTagInfo.ControlMenu.AddMenuEntry("LocalisationDevice", m_tmp, m_tmp,
                                        Handler_InputDeviceNaming, parNodeTagInfo);
                                }

                                // rocker switch to size device
                                if (localTag == typeof(AppInput_CouplerButton).Name &&
                                    localInput.ActionCount == 0)
                                {
                                    // Converting a button to a switch is offered only while the
                                    // input has no actions (ActionCount is 0) and the element
                                    // really is an AppInput_CouplerButton with IsTorverexDevice false.
                                    // The tag only names the type; the cast checks the element
                                    // itself.
                                    AppInput_CouplerButton asCodedButton = localInput as AppInput_CouplerButton;
                                    if (asCodedButton != null && asCodedButton.IsTorverexDevice == false)
                                    {
                                        m_tmp = Common.Resource.GetString("IDS_L_ChangeToSwitch");
                                        parNodeTagInfo.ControlMenu.AddMenuEntry("Switch16", m_tmp, m_tmp,
                                             Handler_CouplerInputButtonToSwitch,
                                             parNodeTagInfo);
                                    }
                                }

                                // The reverse conversion also needs no actions, and
                                // CanTransformToButton must return true on the switch itself; a
                                // failed cast gives null and skips it.
                                if (localTag == typeof(AppInput_CouplerSwitch).Name &&
                                    localInput.ActionCount == 0)
                                {
                                    AppInput_CouplerSwitch asCodedSwitch = localInput as AppInput_CouplerSwitch;
                                    if (asCodedSwitch != null && asCodedSwitch.CanTransformToButton() == true)
                                    {
                                        m_tmp = Common.Resource.GetString("IDS_L_ChangeToButton");
                                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button16", m_tmp, m_tmp,
                                             Handler_CouplerInputSwitchToButton,
                                             parNodeTagInfo);
                                    }
                                }

                                // Light-sensor items get the level monitor whenever this point is
                                // reached; unlike locate, it is not tied to bus voltage here.
                                if (localTag == typeof(AppInput_CouplerLightSensor).Name)
                                {

                                    // make bringness and contrast adjustment  .....................................
                                    m_tmp = Common.Resource.GetString("IDS_M_LightLevelMonitor");
                                    parNodeTagInfo.ControlMenu.AddMenuEntry("BrightnessAndContrastAdjustment", m_tmp, m_tmp,
                                        Handler_LightSensorTest, parNodeTagInfo);

                                    // regulation set up ...................................................
                                    if (actualApplication.actionContainer.GetElementByXmlName("AppAction_Regulation_LightList") != null ||
                                        actualApplication.actionContainer.GetElementByXmlName("AppAction_TwilightCondition_LightList") != null)
                                    {
                                        // Same action-container test as the single-input group
                                        // menu: a regulation or twilight-condition light list must
                                        // exist.
                                        m_tmp = Common.Resource.GetString("IDS_L_SensorCalibration");
                                        parNodeTagInfo.ControlMenu.AddMenuEntry("RegulationSetUpLight", m_tmp, m_tmp,
                                            Handler_RegulationCalibration, parNodeTagInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            #endregion
        }
        /// <summary>
        /// Builds the menu for one coupler device node; its only entry is delete, offered for a
        /// DeviceTitel whose Existing flag is false.
        /// </summary>
        public void DlgBuildMenuList_CouplerDeviceSingle(Element element, object tag,
          NodeTagInfo parNodeTagInfo)
        {
            #region wird aufgerufen für [AppInput_Coupler]
            try
            {
                if (parNodeTagInfo != null)
                {
                    string m_tmp = "";
                    // The as-cast gives null for elements that are not DeviceTitel, which leaves
                    // the menu empty.
                    DeviceTitel localDevice = element as DeviceTitel;

                    if (localDevice != null)
                    {
                        // Only devices with Existing.Wert false get the delete entry; devices with
                        // true get no entry here.
                        if (localDevice.Existing.Wert == false)
                        {

                            // remove device ...........................................................................
                            m_tmp = string.Format(Common.Resource.GetString("IDS_Delete"), Common.Resource.GetString("IDS_Couplers"));
                            // The caption passes IDS_Couplers as a format argument to IDS_Delete;
                            // if that text has no {0}, string.Format returns it unchanged.
                            parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", m_tmp, m_tmp,
                                Handler_CouplerDeleteSingle, parNodeTagInfo);
                        }
                    }
                }
            }
            catch
            {
            }
            #endregion
        }
        #endregion


    }
}
