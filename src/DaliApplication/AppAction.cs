/*
 * Models one lighting function in a DALI application. Its user list holds the inputs, upstream
 * actions and cases that feed it, and its element list holds the outputs and downstream actions it
 * drives. Most properties walk one of these two lists to answer questions such as whether the
 * function is active, which effect, PIR, regulation or condition lists hang off its outputs, and
 * which case it belongs to. The Generate and Helper methods write Bralatix source lines into a
 * BralatixData, taking the array name from lightControlList, so that field must be set before they
 * emit light commands. Editing, reporting and deletion go through the data item overrides, which
 * notify the owning AppApplication so it can recompute combinations or parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Bralatix;
using DaliCommunication;
using DaliControlGear;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using ViewBoxes;

namespace DaliApplication
{
	/// <summary>
	/// Base class for function types. Derived classes override the virtual Generate, IsFunctionSet,
	/// Check and light-list members. This class supplies the graph queries over inputs, outputs and
	/// cases that those overrides and the application rely on.
	/// </summary>
	public class AppAction : ElementDataItems
	{
			/// <summary>
			/// A value of -1 means no index is assigned. UpdateConnectionIndex numbers the actions
			/// of one case, and downstream actions read this value in UpdateActionConnectionMap to
			/// set a bit in their own map. ClearConnectionIndex puts it back to -1.
			/// </summary>
			public int connectionUserIndex = -1;
			/// <summary>
			/// Stays -1 unless UpdateOutputUserIndex was called with the Other output class. It is
			/// read back through GetOutputUserIndex.
			/// </summary>
			public int outputUserIndex = -1;
			/// <summary>
			/// Null for functions without a time value. When it is set, it drives the sequence
			/// check in DlgButtonRemoveAction, the value chosen by TimeActionAutoset and the suffix
			/// from AddTimeActionToString.
			/// </summary>
			public ValidDouble timeAction;
			public int timeActionIndex;
			public const double conTimeDelayMax = 3600.0 * 24.0;
			/// <summary>
			/// Created lazily by UpdateActionConnectionMap and filled from the connectionUserIndex
			/// of each upstream action. ClearActionConnectionMap empties it so that the next update
			/// rebuilds it.
			/// </summary>
			public BitMap actionConnectionMap;
			/// <summary>
			/// Light list this function drives. HelperAddActionBralatix and
			/// AddToggleCheckStateVariableBralatix take their array name from it, and IsSlaveLight
			/// uses its slaveLight flag instead of scanning outputs when it is set.
			/// </summary>
			public AppLightControlList lightControlList;
			[Browsable(false)]
			public AppBallastList BallastList
			{
				// Returns the first user that is an AppBallastList, or null when no ballast list
				// is linked.
				get
				{
					foreach (UserItem userItem in user)
					{
						AppBallastList result = userItem.user as AppBallastList;
						if (result != null)
						{
							return result;
						}
					}
					return null;
				}
			}

			public AppLightControlList PropLightControlList
			{
				// Looks the list up through the AppActionMapping user rather than reading the
				// lightControlList field. Returns null when there is no mapping, or when the
				// mapping holds no element named AppLightControlList.
				get
				{
					AppActionMapping appActionMapping = (UserGetElementByXmlName("AppActionMapping") as AppActionMapping);
					if (appActionMapping != null)
					{
						return appActionMapping.GetElementByXmlName("AppLightControlList") as AppLightControlList;
					}
					return null;
				}
			}
			[Browsable(false)]
			public AppApplication Application
			{
				// Two-step lookup: first the AppActionContainer user, then that container's
				// AppApplication user. Returns null if either link is missing, and the callers in
				// this class check for null before notifying the application.
				get
				{
					AppApplication result = null;
					AppActionContainer appActionContainer = (UserGetElementByXmlName("AppActionContainer") as AppActionContainer);
					if (appActionContainer != null)
					{
						result = (appActionContainer.UserGetElementByXmlName("AppApplication") as AppApplication);
					}
					return result;
				}
			}
			[Browsable(false)]
			public AppActionContainer ActionContainer
			{
				get
				{
					return UserGetElementByXmlName("AppActionContainer") as AppActionContainer;
				}
			}
			[Browsable(false)]
			public virtual bool ExistDialog
			{
				get
				{
					return false;
				}
			}
			/// <summary>
			/// The checks run in order: the input side must be satisfied, then downstream actions
			/// or a case make the function active, and otherwise at least one activated output is
			/// needed.
			/// </summary>
			public virtual bool ActionActivated
			{
				get
				{
					bool result;
					// InputCount also counts AppOutput users, so an action fed only by outputs
					// passes this first test.
					if (InputCount == 0 && InputActionCount == 0)
					{
						result = false;
					}
					else
					{
						// Upstream actions satisfy the input side on their own. Only plain inputs
						// need an activated flag.
						if (!InputActivated && InputActionCount == 0)
						{
							result = false;
						}
						else
						{
							// Any contained downstream action makes the function active, whatever
							// state its outputs are in.
							if (OutputActionCount > 0)
							{
								result = true;
							}
							else
							{
								// A case function is active once its input side is satisfied, even
								// when it has no outputs.
								if (this is AppAction_Case)
								{
									result = true;
								}
								else
								{
									if (OutputCount == 0)
									{
										result = false;
									}
									else
									{
										// Example: an activated input, no downstream action and
										// two outputs of which only the second is activated. The
										// loop stops at the second output and the property returns
										// true.
										bool anyOutputActivated = false;
										for (int i = 0; i < this.Count; i++)
										{
											AppOutput appOutput = this.GetElement(i) as AppOutput;
											if (appOutput != null && appOutput.IsActivated)
											{
												anyOutputActivated = true;
												break;
											}
										}
										result = anyOutputActivated;
									}
								}
							}
						}
					}
					return result;
				}
			}
			[Browsable(false)]
			public int InputCount
			{
				// Counts users that are AppInput plus users that are AppOutput, so the result
				// equals the number of input users plus InputOutputCount.
				get
				{
					int count = 0;
					for (int i = 0; i < this.UserCount; i++)
					{
						if (this.UserGetElement(i) is AppInput)
						{
							count++;
						}
						if (this.UserGetElement(i) is AppOutput)
						{
							count++;
						}
					}
					return count;
				}
			}
			public int InputCountDummyDevice
			{
				// Counts inputs whose dummyDevice flag exists and is set. FirstDummyInput picks
				// the first input by the same test, and GetConnectedInput leaves such inputs out.
				get
				{
					int count = 0;
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						if (appInput != null && appInput.dummyDevice != null && appInput.dummyDevice.Wert)
						{
							count++;
						}
					}
					return count;
				}
			}
			/// <summary>
			/// Returns true as soon as one input user has its activated flag set. Upstream actions
			/// are not consulted here; ActionActivated looks at them separately.
			/// </summary>
			public virtual bool InputActivated
			{
				get
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						if (appInput != null && appInput.activated.Wert)
						{
							return true;
						}
					}
					return false;
				}
			}
			public virtual bool OnlySingleInput
			{
				get
				{
					return false;
				}
			}
			/// <summary>
			/// Counts AppOutput elements in this action's own container. InputOutputCount instead
			/// counts outputs found among the users.
			/// </summary>
			public int OutputCount
			{
				get
				{
					int count = 0;
					for (int i = 0; i < this.Count; i++)
					{
						if (this.GetElement(i) is AppOutput)
						{
							count++;
						}
					}
					return count;
				}
			}
			[Browsable(false)]
			public int InputActionCount
			{
				// Leaves AppAction_Case users out of the count, so a linked case alone does not
				// satisfy the input test in ActionActivated.
				get
				{
					int count = 0;
					for (int i = 0; i < this.UserCount; i++)
					{
						AppAction appAction = this.UserGetElement(i) as AppAction;
						if (appAction != null && !(appAction is AppAction_Case))
						{
							count++;
						}
					}
					return count;
				}
			}
			[Browsable(false)]
			public int InputOutputCount
			{
				get
				{
					int count = 0;
					for (int i = 0; i < this.UserCount; i++)
					{
						if (this.UserGetElement(i) is AppOutput)
						{
							count++;
						}
					}
					return count;
				}
			}
			[Browsable(false)]
			public int OutputActionCount
			{
				get
				{
					// Counts downstream actions held as elements. ActionActivated treats any count
					// above zero as active.
					int count = 0;
					for (int i = 0; i < this.Count; i++)
					{
						if (this.GetElement(i) is AppAction)
						{
							count++;
						}
					}
					return count;
				}
			}
			[Browsable(false)]
			public int CaseIndex
			{
				// Index taken from the first linked case, or -1 when the function has no case
				// user.
				get
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						AppAction_Case appAction_Case = this.UserGetElement(i) as AppAction_Case;
						if (appAction_Case != null)
						{
							return appAction_Case.CaseIndex;
						}
					}
					return -1;
				}
			}
			[Browsable(false)]
			public AppAction_Case PropActionCase
			{
				// First case user, or null. Many queries compare this value between two actions;
				// two actions without a case both give null and therefore count as the same case.
				get
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						AppAction_Case appAction_Case = this.UserGetElement(i) as AppAction_Case;
						if (appAction_Case != null)
						{
							return appAction_Case;
						}
					}
					return null;
				}
			}
			[Browsable(false)]
			public ViewBoxRegion PropActionCase_ViewBoxRegion
			{
				get
				{
					// Region linked to this action's case through a user named ViewBoxRegion. Null
					// when there is no case or the case has no such region.
					AppAction_Case propActionCase = this.PropActionCase;
					if (propActionCase != null)
					{
						return propActionCase.UserGetElementByXmlName("ViewBoxRegion") as ViewBoxRegion;
					}
					return null;
				}
			}
			/// <summary>
			/// Base value is true; derived functions can override it to keep themselves out of
			/// action mapping.
			/// </summary>
			public virtual bool UsableForActionMapping
			{
				get
				{
					return true;
				}
			}
			public bool IsInputWithCrownFunction
			{
				get
				{
					// True when any input user reports IsCrownFunction. The Knx and SmartphoneApp
					// checks below scan the input users the same way, testing InputFamily instead.
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						if (appInput != null && appInput.IsCrownFunction)
						{
							return true;
						}
					}
					return false;
				}
			}
			public bool IsInputKnx
			{
				get
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						if (appInput != null && appInput.InputFamily == AppInput.TypeInputFamily.Knx)
						{
							return true;
						}
					}
					return false;
				}
			}
			public bool IsInputSmartphoneApp
			{
				get
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						if (appInput != null && appInput.InputFamily == AppInput.TypeInputFamily.SmartphoneApp)
						{
							return true;
						}
					}
					return false;
				}
			}
			public bool IsOnlyTemplate
			{
				get
				{
					// False when the action has no application, so a detached action never counts
					// as a template.
					AppApplication application = this.Application;
					return application != null && application.onlyTemplate.Wert;
				}
			}
			/// <summary>
			/// True only when the function has at least one real input, at least one dummy input
			/// with crown function, and no dummy input without crown function.
			/// </summary>
			public virtual bool WebUiVisibleInZoneControlPropertiyGrid
			{
				get
				{
					bool hasRealInput = false;
					bool hasCrownDummy = false;
					bool hasOtherDummy = false;
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						if (appInput != null)
						{
							bool isDummy = appInput.dummyDevice != null && appInput.dummyDevice.Wert;
							if (isDummy)
							{
								if (appInput.IsCrownFunction)
								{
									hasCrownDummy = true;
								}
								else
								{
									hasOtherDummy = true;
								}
							}
							else
							{
								hasRealInput = true;
							}
						}
					}
					// Example: one real input plus one crown dummy gives true. Adding a dummy
					// without crown function gives false, and so does having dummies only.
					if (hasRealInput)
					{
						if (hasCrownDummy && !hasOtherDummy)
						{
							return true;
						}
					}
					return false;
				}
			}
			public AppInput FirstDummyInput
			{
				get
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						// Uses the same dummy test as InputCountDummyDevice and returns the first
						// match in user order.
						if (appInput != null && appInput.dummyDevice != null && appInput.dummyDevice.Wert)
						{
							return appInput;
						}
					}
					return null;
				}
			}
			public virtual bool WebUiVisibleInGroupPropertiyGrid
			{
				get
				{
					// Exact complement of the zone-control visibility, so each function appears in
					// exactly one of the two grids unless a derived class overrides either
					// property.
					return !this.WebUiVisibleInZoneControlPropertiyGrid;
				}
			}

			public AppAction()
			{
				this.maxMessageJumps = 3;
			}

			public bool IsPirConnected
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							int userIndex = 0;
							while (true)
							{
								// Steps the index through every AppAction_Pir_LightList user of
								// the output until the lookup returns null. A list is accepted
								// only if its input is activated and it belongs to the same case
								// as this action.
								AppAction appAction = appOutput.UserGetElementByXmlName("AppAction_Pir_LightList", userIndex) as AppAction;
								if (appAction == null)
								{
									break;
								}
								if (appAction.InputActivated && this.PropActionCase == appAction.PropActionCase)
								{
									return true;
								}
								userIndex++;
							}
						}
					}
					return false;
				}
			}

			public bool IsPirConnectedWithLightOn
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							AppAction_Pir_LightList appAction_Pir_LightList = appOutput.UserGetElementByXmlName("AppAction_Pir_LightList") as AppAction_Pir_LightList;
							// Unlike IsPirConnected, only the first PIR list of each output is
							// examined, and it must also be in one of the three FullAutomatic
							// modes.
							if (appAction_Pir_LightList != null && appAction_Pir_LightList.InputActivated && this.PropActionCase == appAction_Pir_LightList.PropActionCase && (appAction_Pir_LightList.pirMode.Text == "FullAutomatic" || appAction_Pir_LightList.pirMode.Text == "FullAutomaticOneReduction" || appAction_Pir_LightList.pirMode.Text == "FullAutomaticTwoReduction"))
							{
								return true;
							}
						}
					}
					return false;
				}
			}

			public bool IsEffectConnected
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							// Passes false as the RGB-sequence flag;
							// IsEffectConnectedWithRgbSequence is the same walk with true. The
							// members of an AppOutput_BLGroup are checked one level deep.
							if (appOutput.IsEffectConnected(this.PropActionCase, false))
							{
								return true;
							}
							if (appOutput.XmlName == "AppOutput_BLGroup")
							{
								for (int j = 0; j < appOutput.Count; j++)
								{
									AppOutput groupMember = appOutput.GetElement(j) as AppOutput;
									if (groupMember != null && groupMember.IsEffectConnected(this.PropActionCase, false))
									{
										return true;
									}
								}
							}
						}
					}
					return false;
				}
			}

			public bool IsEffectConnectedWithRgbSequence
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							if (appOutput.IsEffectConnected(this.PropActionCase, true))
							{
								return true;
							}
							if (appOutput.XmlName == "AppOutput_BLGroup")
							{
								for (int j = 0; j < appOutput.Count; j++)
								{
									AppOutput groupMember = appOutput.GetElement(j) as AppOutput;
									if (groupMember != null && groupMember.IsEffectConnected(this.PropActionCase, true))
									{
										return true;
									}
								}
							}
						}
					}
					return false;
				}
			}

			public virtual int GetEffectMoodSize
			{
				get
				{
					// The first output carrying one of the three effect users decides the result.
					// On a single output DayLightSimulation wins over LightRgb, which wins over
					// Fade. Returns 0 when no output has any of them.
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							AppAction_Effect_DayLightSimulation appAction_Effect_DayLightSimulation = appOutput.UserGetElementByXmlName("AppAction_Effect_DayLightSimulation") as AppAction_Effect_DayLightSimulation;
							if (appAction_Effect_DayLightSimulation != null)
							{
								return appAction_Effect_DayLightSimulation.GetEffectMoodSize;
							}
							AppAction_Effect_LightRgb appAction_Effect_LightRgb = appOutput.UserGetElementByXmlName("AppAction_Effect_LightRgb") as AppAction_Effect_LightRgb;
							if (appAction_Effect_LightRgb != null)
							{
								return appAction_Effect_LightRgb.GetEffectMoodSize;
							}
							AppAction_Effect_Fade appAction_Effect_Fade = appOutput.UserGetElementByXmlName("AppAction_Effect_Fade") as AppAction_Effect_Fade;
							if (appAction_Effect_Fade != null)
							{
								return appAction_Effect_Fade.GetEffectMoodSize;
							}
						}
					}
					return 0;
				}
			}

			public bool IsEffectConnectedThatChangeLightLevel
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							// Each user of the output is tested as a DayLightSimulation effect
							// whose light value changes.
							for (int j = 0; j < appOutput.UserCount; j++)
							{
								AppAction_Effect_DayLightSimulation appAction_Effect_DayLightSimulation = appOutput.UserGetElement(j) as AppAction_Effect_DayLightSimulation;
								if (appAction_Effect_DayLightSimulation != null && appAction_Effect_DayLightSimulation.IsLightValueChanged())
								{
									return true;
								}
								// This lookup is by name and does not depend on j, so it tests the
								// output's first LightRgb user, and it runs only when the output
								// has at least one user.
								AppAction_Effect_LightRgb appAction_Effect_LightRgb = appOutput.UserGetElementByXmlName("AppAction_Effect_LightRgb") as AppAction_Effect_LightRgb;
								if (appAction_Effect_LightRgb != null && appAction_Effect_LightRgb.IsLightValueChanged())
								{
									return true;
								}
							}
						}
					}
					return false;
				}
			}

			public bool IsRegulationConnected
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							AppAction appAction = null;
							int userIndex = 0;
							while (true)
							{
								// Enumerates every plain regulation list user by index, then every
								// Knx regulation list user, and returns true on the first one in
								// the same case as this action.
								appAction = (appOutput.UserGetElementByXmlName("AppAction_Regulation_LightList", userIndex) as AppAction);
								if (appAction == null)
								{
									break;
								}
								if (this.PropActionCase == appAction.PropActionCase)
								{
									return true;
								}
								userIndex++;
							}
							userIndex = 0;
							while (true)
							{
								appAction = (appOutput.UserGetElementByXmlName("AppAction_KnxRegulation_LightList", userIndex) as AppAction);
								if (appAction == null)
								{
									break;
								}
								if (this.PropActionCase == appAction.PropActionCase)
								{
									return true;
								}
								userIndex++;
							}
						}
					}
					return false;
				}
			}

			public bool IsConditionConnected
			{
				get
				{
					// Unlike the PIR and regulation queries, this one does not compare cases: any
					// switch or leading-level condition user on any output counts.
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							if (appOutput.UserGetElementByXmlName("AppAction_Switch_Condition") != null)
							{
								return true;
							}
							if (appOutput.UserGetElementByXmlName("AppAction_LeadingLevel_Condition") != null)
							{
								return true;
							}
						}
					}
					return false;
				}
			}

			public bool IsSunFollowConnected
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null && appOutput.UserGetElementByXmlName("AppAction_SunFollow_LightList") != null)
						{
							return true;
						}
					}
					return false;
				}
			}

			public bool IsSlaveLight
			{
				get
				{
					// When a light list is assigned, its slaveLight flag decides and the outputs
					// are not scanned. Otherwise any output with an internal leading-level list
					// marks the function as a slave light.
					if (this.lightControlList != null)
					{
						return this.lightControlList.slaveLight;
					}
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null && appOutput.UserGetElementByXmlName("AppAction_LeadingLevelIntern_LightList") != null)
						{
							return true;
						}
					}
					return false;
				}
			}

			public bool IsSlaveLightWithRegulation
			{
				get
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							AppAction_LeadingLevelIntern_LightList appAction_LeadingLevelIntern_LightList = appOutput.UserGetElementByXmlName("AppAction_LeadingLevelIntern_LightList") as AppAction_LeadingLevelIntern_LightList;
							if (appAction_LeadingLevelIntern_LightList != null)
							{
								for (int j = 0; j < appAction_LeadingLevelIntern_LightList.UserCount; j++)
								{
									AppInput_LeadingLevel appInput_LeadingLevel = appAction_LeadingLevelIntern_LightList.UserGetElement(j) as AppInput_LeadingLevel;
									if (appInput_LeadingLevel != null)
									{
										// Follows the chain from the leading-level input to its
										// master gear, then to that gear's light list. A
										// regulation action set there makes this slave light a
										// regulated one.
										AppOutput_BLGear masterGear = appInput_LeadingLevel.MasterGear;
										if (masterGear != null)
										{
											AppLightControlList appLightControlList = masterGear.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
											if (appLightControlList != null && appLightControlList.actionRegulation != null)
											{
												return true;
											}
										}
									}
								}
							}
						}
					}
					return false;
				}
			}

			/// <summary>
			/// Base answer is false for every name. Derived functions report which named function
			/// they use; IsToggleFunctionUsed and CaptureIsFunctionSet depend on these overrides.
			/// </summary>
			public virtual bool IsFunctionSet(string parFunctionName)
			{
				return false;
			}

			public bool CaptureIsFunctionSet(string parFunctionName)
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.GetElement(i) as AppOutput;
					if (appOutput != null)
					{
						for (int j = 0; j < appOutput.UserCount; j++)
						{
							AppAction appAction = appOutput.UserGetElement(j) as AppAction;
							// Looks at the other actions that share this action's outputs,
							// skipping itself, and returns true when any of them has the named
							// function set.
							if (appAction != null && appAction != this && appAction.IsFunctionSet(parFunctionName))
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			public bool CheckMiredSupported()
			{
				// A MiredMix output is enough. Otherwise any BL output whose supported scenes
				// include colour temperature qualifies.
				if (this.GetElementByXmlName("AppOutput_MiredMix") != null)
				{
					return true;
				}
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput_BL appOutput_BL = this.GetElement(i) as AppOutput_BL;
					if (appOutput_BL != null && (appOutput_BL.SupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
					{
						return true;
					}
				}
				return false;
			}

			public bool CheckRgbSupported()
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput_BL appOutput_BL = this.GetElement(i) as AppOutput_BL;
					if (appOutput_BL != null)
					{
						TypeSupportedScenes supportedScenes = appOutput_BL.SupportedScenes;
						// Each flag test needs all bits of the mask, as in (SupportedScenes & RGB)
						// == RGB. An RGBW output therefore also counts as RGB support, as do
						// RgbMix and RgbwMix outputs.
						if ((supportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB)
						{
							return true;
						}
						if ((supportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
						{
							return true;
						}
					}
				}
				if (this.GetElementByXmlName("AppOutput_RgbMix") != null)
				{
					return true;
				}
				if (this.GetElementByXmlName("AppOutput_RgbwMix") != null)
				{
					return true;
				}
				return false;
			}

			public bool CheckRgbwSupported()
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput_BL appOutput_BL = this.GetElement(i) as AppOutput_BL;
					if (appOutput_BL != null && (appOutput_BL.SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
					{
						return true;
					}
				}
				// This result decides in HelperAddActionBralatix whether colour commands are
				// written with four components or with three.
				return this.GetElementByXmlName("AppOutput_RgbwMix") != null;
			}

			/// <summary>
			/// Gives the same answer as GetSwarmViewBoxRegion() != null: swarm must be visible in
			/// the application options, and one connected region must be in swarm mode.
			/// </summary>
			public bool IfSwarm()
			{
				AppApplication application = this.Application;
				if (application != null && application.applicationOptions.visibleSwarm.Wert)
				{
					ElementContainer elementContainer = AppApplication.GetConnectedViewBoxRegionsOfAction(this, true, true);
					if (elementContainer != null)
					{
						for (int i = 0; i < elementContainer.Count; i++)
						{
							ViewBoxRegion viewBoxRegion = elementContainer[i] as ViewBoxRegion;
							if (viewBoxRegion != null && viewBoxRegion.swarmMode.Wert)
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			public override int Add(Element item, Common.TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
			{
				int result = base.Add(item, messageFilter, changeMessageFilter);
				// Adding an output or a downstream action changes the function graph, so the
				// application is told to recompute its combinations once the base add has run.
				if (item is AppOutput || item is AppAction)
				{
					AppApplication application = this.Application;
					if (application != null)
					{
						application.ChangeCombination();
					}
				}
				return result;
			}

			public override int Delete(Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
			{
				// The base delete runs first; the application is notified afterwards for the same
				// element types as in Add.
				int result = base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive);
				if (item is AppOutput || item is AppAction)
				{
					AppApplication application = this.Application;
					if (application != null)
					{
						application.ChangeCombination();
					}
				}
				return result;
			}

			public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
			{
				StringObject result;
				// A null descriptor yields null before any name is compared.
				if (discriptor == null)
				{
					result = null;
				}
				else
				{
					string debugName;
					if (!(discriptor.Name == "debugEventListName"))
					{
						if (!(discriptor.Name == "debugVariableArray"))
						{
							if (discriptor.Name == "function")
							{
								DataItemEditor_ListToString dataItemEditor_ListToString = discriptor.DataItemEditor as DataItemEditor_ListToString;
								if (dataItemEditor_ListToString != null)
								{
									// Maps this action's xmlName to its display text in the list
									// editor. An empty or null text yields null.
									string functionName = dataItemEditor_ListToString.GetItem(this.xmlName);
									if (!string.IsNullOrEmpty(functionName))
									{
										result = new StringObject(functionName);
										return result;
									}
								}
								result = null;
							}
							else
							{
								result = base.GetDataItemStringObject(discriptor);
							}
						}
						else
						{
							// The generated array name is lower-cased for the debug view; a null
							// name gives a null result.
							debugName = this.GenerateGetArrayName();
							if (debugName != null)
							{
								result = new StringObject(debugName.ToLower());
								return result;
							}
							result = null;
						}
					}
					else
					{
						// Unlike the array name, the event list name is wrapped as returned, even
						// when the generator returns null.
						debugName = this.GenerateGetSignalEventListName();
						result = new StringObject(debugName);
					}
				}
				return result;
			}

			/// <summary>
			/// Example: an action named Switch with one input titled A and one input without a
			/// valid title gives "Switch: A, ???". Users that are not inputs are skipped.
			/// </summary>
			public override string ToString()
			{
				StringBuilder stringBuilder = new StringBuilder();
				bool anyInputWritten = false;
				stringBuilder.Append(this.Name);
				stringBuilder.Append(": ");
				for (int i = 0; i < this.UserCount; i++)
				{
					AppInput appInput = this.UserGetElement(i) as AppInput;
					if (appInput != null)
					{
						if (anyInputWritten)
						{
							stringBuilder.Append(", ");
						}
						if (appInput.TitelFull != null && appInput.TitelFull.Valid)
						{
							stringBuilder.Append(appInput.TitelFull.Text);
						}
						else
						{
							stringBuilder.Append("???");
						}
						anyInputWritten = true;
					}
				}
				return stringBuilder.ToString();
			}

			public override string GetTextInfo(string formatText)
			{
				string result;
				if (formatText != null)
				{
					if (!(formatText == "ViewBoxCategory"))
					{
						if (!(formatText == "PropertyControl"))
						{
							if (!(formatText == "PropertyExpander"))
							{
								if (!(formatText == "StateImageName"))
								{
									if (!(formatText == "StateText"))
									{
										if (formatText == "OutputList")
										{
											StringContainer connectedOutput = this.GetConnectedOutput();
											if (connectedOutput != null)
											{
												result = connectedOutput.ToString();
												return result;
											}
											result = null;
											return result;
										}
									}
									else
									{
										// StateText returns an empty string when Check with
										// devices passes, and the collected error text otherwise.
										// StateImageName below picks the green or red image name
										// from the same check.
										ErrorContainer errorContainer = new ErrorContainer();
										if (this.Check(true, errorContainer))
										{
											result = "";
											return result;
										}
										result = errorContainer.ToString();
										return result;
									}
								}
								else
								{
									if (this.Check(true, null))
									{
										result = "Ledgreen16";
										return result;
									}
									result = "Ledred16";
									return result;
								}
							}
							else
							{
								// Adds the connected input titles in brackets after the name,
								// leaving out dummy inputs. With no such inputs only the name is
								// returned.
								string connectedInputString = this.GetConnectedInputString(-1);
								if (!string.IsNullOrEmpty(connectedInputString))
								{
									result = this.Name + " (" + connectedInputString + ")";
									return result;
								}
								result = this.Name;
								return result;
							}
						}
						else
						{
							result = Resource.GetString("IDS_Function");
							return result;
						}
					}
					else
					{
						result = this.Name;
						return result;
					}
				}
				// Reached for a null formatText and for any key not handled above.
				result = base.GetTextInfo(formatText);
				return result;
			}

			public override void FillReport(ReportSection parSection, string parFilterString)
			{
				ReportSection parameterSection = null;
				ReportSection chapterSection = null;
				ReportSection inputSection = null;
				ReportSectionRow reportSectionRow = null;
				string caption = Resource.GetString("IDS_L_Function");
				string forCaption = Resource.GetString("IDS_L_For");
				// Builds one chapter holding an input table and a parameter table, then lets
				// ReportFillExtendedParameter append further sections to the same chapter.
				chapterSection = parSection.AddMakeChapter(caption + " " + forCaption + ": " + this.Name);
				inputSection = new ReportSection(ReportSection.SectionStyle.Table, true);
				inputSection.TableOfContents = true;
				inputSection.TitleWithNumber = false;
				reportSectionRow = new ReportSectionRow();
				reportSectionRow.AddText(Resource.GetString("IDS_L_Input"), true);
				reportSectionRow.AddText(Resource.GetString("IDS_Name"), true);
				reportSectionRow.AddText(Resource.GetString("IDS_Address") + "/" + Resource.GetString("IDS_Property"), true, ReportSectionRowEntry.TypeTableEntryAlignment.center);
				reportSectionRow.AddText(Resource.GetString("IDS_P_Comment"), true);
				inputSection.AddRow(reportSectionRow);
				// After the header row, each input gets a row with the same four columns: name,
				// full title, connection info and comment.
				for (int i = 0; i < this.UserCount; i++)
				{
					AppInput appInput = this.UserGetElement(i) as AppInput;
					if (appInput != null)
					{
						reportSectionRow = new ReportSectionRow();
						reportSectionRow.AddText(appInput.Name, false);
						reportSectionRow.AddText(appInput.TitelFull.Text, false);
						reportSectionRow.AddText(appInput.ConnectionInfoString, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
						// A missing comment still adds an empty cell, so every row keeps four
						// columns.
						if (appInput.comment != null)
						{
							reportSectionRow.AddText(appInput.comment.Text, false);
						}
						else
						{
							reportSectionRow.AddText(string.Empty);
						}
						inputSection.AddRow(reportSectionRow);
					}
				}
				chapterSection.AddSubSection(inputSection);
				parameterSection = new ReportSection(ReportSection.SectionStyle.Table, true);
				caption = Resource.GetString("IDS_Parameter");
				parameterSection.Title = caption;
				parameterSection.TableOfContents = false;
				// Derived classes supply the rows through ReportFillParameter; this method only
				// sets up the table and its title.
				this.ReportFillParameter(parameterSection, true, false);
				chapterSection.AddSubSection(parameterSection);
				this.ReportFillExtendedParameter(chapterSection);
			}

			public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
			{
				bool result;
				// The function item is accepted here without checking; SetDataItem validates it
				// against the list and asks the user to confirm.
				if (name == "function")
				{
					result = true;
				}
				else
				{
					result = base.CheckDataItem(name, discriptor, ref valueString, ref parError);
				}
				return result;
			}

			public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
			{
				AppApplication appApplication = null;
				bool result;
				if (name == "function")
				{
					DataItemEditor_ListToString dataItemEditor_ListToString = discriptor.DataItemEditor as DataItemEditor_ListToString;
					if (dataItemEditor_ListToString != null)
					{
						string idByText = dataItemEditor_ListToString.GetIdByText(valueString);
						appApplication = this.Application;
						// The change goes ahead only when the text maps to an id, the action
						// belongs to an application and the user answers Yes. The application then
						// replaces this action with one of the chosen type; in every other case
						// the method returns false and nothing changes.
						if (!string.IsNullOrEmpty(idByText) && appApplication != null && MessageBox.Show(Resource.GetString("IDS_Q_ChangeFunction"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							appApplication.ReplaceAction(this, idByText, true);
							result = true;
							return result;
						}
					}
					result = false;
				}
				else
				{
					// Other items go to the base setter, and the application is then told that a
					// parameter changed, whether or not the base call succeeded.
					result = base.SetDataItem(name, discriptor, ref valueString, ref parError);
					appApplication = this.Application;
					if (appApplication != null)
					{
						appApplication.ChangedParameter();
					}
				}
				return result;
			}

			public override ButtonParameterContainer GetButtonParameterContainer()
			{
				ButtonParameterContainer buttonParameterContainer = new ButtonParameterContainer();
				Image bitmap;
				// Offers a single delete button wired to DlgButtonRemoveAction.
				string @string = Resource.GetString("IDS_Tt_DeleteAction");
				bitmap = Resource.GetBitmap("Button_ItemDelete", "LibrarySyrovio");
				buttonParameterContainer.Add(@string, bitmap, new EventHandler(DlgButtonRemoveAction));
				return buttonParameterContainer;
			}

			public virtual void DlgButtonRemoveAction(object sender, EventArgs e)
			{
				// Any answer other than No continues. Nothing happens when the action has no
				// application.
				if (MessageBox.Show(Resource.GetString("IDS_Q_FunctionDelete"), string.Empty, MessageBoxButtons.YesNo) != DialogResult.No)
				{
					AppApplication application = this.Application;
					if (application != null)
					{
						// For a timed action linked to a sequencer and a mapping, the code looks
						// for another action of the same type that is also in that sequencer.
						if (this.timeAction != null)
						{
							AppAction_Sequencer appAction_Sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
							AppActionMapping appActionMapping = this.UserGetElementByXmlName("AppActionMapping") as AppActionMapping;
							if (appAction_Sequencer != null && appActionMapping != null)
							{
								bool otherInSequence = false;
								for (int i = 0; i < appActionMapping.Count; i++)
								{
									AppAction appAction = appActionMapping.GetElement(i) as AppAction;
									if (appAction != null && appAction != this && appAction.XmlName == this.XmlName && appAction_Sequencer.Contains(appAction))
									{
										otherInSequence = true;
										break;
									}
								}
								// When this is the last action of its type in the sequence, a
								// second question must be answered Yes, or the deletion is
								// cancelled.
								if (!otherInSequence && MessageBox.Show(Resource.GetString("IDS_Q_DeleteLastIsSequence"), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
								{
									return;
								}
							}
						}
						// Destroy runs between the suspend call and the check call on the
						// application, so the combination update is handled after the action is
						// gone.
						application.CheckChangeCombinationSuspend();
						this.Destroy();
						application.CheckChangeCombination();
					}
				}
			}

			public DataItemDiscriptor GetDataItemDescriptorOtherActionConnection(DataItemDiscriptorList parDataItemList)
			{
				DataItemEditor_ListToString dataItemEditor_ListToString = null;
				DataItemDiscriptor dataItemDiscriptor = parDataItemList.GetDataItemByName("function");
				if (dataItemDiscriptor == null)
				{
					return null;
				}
				dataItemEditor_ListToString = (dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString);
				DataItemDiscriptor result;
				if (dataItemEditor_ListToString == null)
				{
					result = null;
				}
				else
				{
					// The list editor is cleared first, so entries from an earlier call do not
					// remain.
					dataItemEditor_ListToString.Clear();
					AppApplication appApplication = this.Application;
					if (dataItemEditor_ListToString != null && appApplication != null)
					{
						// The connect filters of all inputs and all outputs are gathered and
						// reduced to one minimal filter per side before the connection data is
						// queried.
						List<XmlNameFilter> inputFilters = new List<XmlNameFilter>();
						int index = 0;
						while (index < this.UserCount)
						{
							AppInput appInput = this.UserGetElement(index) as AppInput;
							if (appInput != null)
							{
								inputFilters.Add(appInput.ConnectXmlNameFilter);
							}
							index++;
						}
						List<XmlNameFilter> outputFilters = new List<XmlNameFilter>();
						index = 0;
						while (index < this.Count)
						{
							AppOutput appOutput = this.GetElement(index) as AppOutput;
							if (appOutput != null)
							{
								outputFilters.Add(appOutput.ConnectXmlNameFilter);
							}
							index++;
						}
						XmlNameFilter filterInput = appApplication.connectionData.MakeMinimalList(inputFilters);
						XmlNameFilter filterOutput = appApplication.connectionData.MakeMinimalList(outputFilters);
						// Connections open only to ExpertII access are included only when the
						// current user has that right.
						bool flagExpert = GlobalAccessValue.CheckAccess(AccessRight.ExpertII);
						// The list is filled only when more than one connection type matches the
						// filters. The index walk then runs until GetConnectionDataItem returns
						// null.
						if (appApplication.connectionData.GetConnectionCount(filterInput, filterOutput, true, flagExpert, this.xmlName) > 1)
						{
							index = 0;
							while (true)
							{
								AppConnectionDataItem connectionDataItem = appApplication.connectionData.GetConnectionDataItem(filterInput, filterOutput, index, true, flagExpert, this.xmlName);
								if (connectionDataItem == null)
								{
									break;
								}
								bool typeAlreadyConnected = false;
								// A type other than this action's own is skipped when it already
								// links any of this action's inputs to any of its outputs within
								// the same case. This action's own type is not tested and stays in
								// the list.
								if (connectionDataItem.xmlNameActionIn != this.xmlName)
								{
									for (int i = 0; i < this.UserCount; i++)
									{
										AppInput connectedInput = this.UserGetElement(i) as AppInput;
										if (connectedInput != null)
										{
											for (int j = 0; j < this.Count; j++)
											{
												AppOutput connectedOutput = this.GetElement(j) as AppOutput;
												if (connectedOutput != null && AppApplication.DesignIsConnectedToElementByAction(connectedInput, connectedOutput, true, this.PropActionCase, connectionDataItem.xmlNameActionIn))
												{
													typeAlreadyConnected = true;
													break;
												}
											}
										}
									}
								}
								if (!typeAlreadyConnected)
								{
									dataItemEditor_ListToString.AddItem(connectionDataItem.xmlNameActionIn, Resource.GetString(connectionDataItem.infoTitle));
								}
								index++;
							}
						}
					}
					// The descriptor is returned only when at least one entry was added, so the
					// caller can hide the function selector otherwise.
					if (dataItemEditor_ListToString.ListCount() > 0)
					{
						result = dataItemDiscriptor;
					}
					else
					{
						result = null;
					}
				}
				return result;
			}

			/// <summary>
			/// Compares with IsSameOutput rather than by reference.
			/// </summary>
			public bool IsOutputConnected(AppOutput appOutput)
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput connectedOutput = this.GetElement(i) as AppOutput;
					if (connectedOutput != null && connectedOutput.IsSameOutput(appOutput))
					{
						return true;
					}
				}
				return false;
			}

			public string GetConnectedOutputTitle(int parMaxSize)
			{
				StringBuilder stringBuilder = null;
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.GetElement(i) as AppOutput;
					if (appOutput != null)
					{
						string text = appOutput.Titel.Text;
						AppApplication application = this.Application;
						// In template mode the template title is shown instead, and "___" stands
						// in when no valid template title exists.
						if (application != null && application.onlyTemplate.Wert)
						{
							if (appOutput.titleTemplate != null && appOutput.titleTemplate.Valid)
							{
								text = appOutput.titleTemplate.Text;
							}
							else
							{
								text = "___";
							}
						}
						if (stringBuilder == null)
						{
							stringBuilder = new StringBuilder();
						}
						else
						{
							// The first title is added without a length check. Example with
							// parMaxSize 10: after "Kitchen" (7 characters), the next title "Hall"
							// gives 7 + 4 = 11 > 10, so ",..." is appended and the loop stops. A
							// parMaxSize of 0 or less disables the limit.
							if (parMaxSize > 0 && parMaxSize < stringBuilder.Length + text.Length)
							{
								stringBuilder.Append(",...");
								break;
							}
							stringBuilder.Append(", ");

						}
						stringBuilder.Append(text);

					}
				}
				// Returns null, not an empty string, when there are no outputs.
				if (stringBuilder != null)
				{
					return stringBuilder.ToString();
				}
				return null;
			}

			public void ClearConnectionIndex()
			{
				this.connectionUserIndex = -1;
			}

			/// <summary>
			/// Only actions in the given case with the OutputOther class take the next number from
			/// the shared counter, which the caller passes by reference across all actions.
			/// </summary>
			public virtual void UpdateConnectionIndex(ref int index, TypeActionConnectionClass actionConnectionClass, AppAction_Case actionCase)
			{
				if (this.PropActionCase == actionCase && actionConnectionClass == TypeActionConnectionClass.OutputOther)
				{
					this.connectionUserIndex = index;
					index++;
				}
			}

			public virtual void ClearActionConnectionMap()
			{
				if (this.actionConnectionMap != null)
				{
					this.actionConnectionMap.Clear();
				}
			}

			public virtual void UpdateActionConnectionMap(ref int callCount)
			{
				if (this.actionConnectionMap == null)
				{
					this.actionConnectionMap = new BitMap();
				}
				// The map is filled only while it has no bit set, so once built it stays as it is
				// until ClearActionConnectionMap is called.
				if (!this.actionConnectionMap.IfAnyBitSet())
				{
					using (List<UserItem>.Enumerator enumerator = this.user.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							UserItem current = enumerator.Current;
							AppAction appAction = current.user as AppAction;
							if (appAction != null && appAction.connectionUserIndex >= 0)
							{
								this.actionConnectionMap.SetBit(appAction.connectionUserIndex);
							}
						}
					}
				}
			}

			public virtual void GenerationCleanUp()
			{
				// Walks the user list from the end, which stays correct if each Delete removes its
				// entry from that list.
				for (int i = this.UserCount - 1; i >= 0; i--)
				{
					AppBallastList appBallastList = this.UserGetElement(i) as AppBallastList;
					if (appBallastList != null)
					{
						appBallastList.Delete(this);
					}
				}
			}

			public virtual void UpdateOutputUserIndex(ref int index, TypeActionOutputClass actionOutputClass)
			{
				// Only the Other class takes a number from the shared counter; every other class
				// resets the index to -1.
				if (actionOutputClass == TypeActionOutputClass.Other)
				{
					this.outputUserIndex = index;
					index++;
					return;
				}
				this.outputUserIndex = -1;
			}

			/// <summary>
			/// Empty in the base class; derived classes that hold a case index assign it here.
			/// </summary>
			public virtual void UpdateCaseIndex(ref int index)
			{
			}

			public int GetOutputUserIndex()
			{
				return this.outputUserIndex;
			}

			public virtual bool IsActionPartOfBallastList(TypeActionPartOfBallastList type)
			{
				return false;
			}

			/// <summary>
			/// True when both actions are linked to exactly the same set of cases. A null argument
			/// gives false, and two actions without any case give true.
			/// </summary>
			public bool CompareCaseActionProperty(AppAction action)
			{
				if (action == null)
				{
					return false;
				}
				for (int i = 0; i < this.UserCount; i++)
				{
					AppAction_Case appAction_Case = this.UserGetElement(i) as AppAction_Case;
					if (appAction_Case != null && !action.UserContains(appAction_Case))
					{
						return false;
					}
				}
				// The second loop checks the other direction, so a case that only the other action
				// has also makes the sets differ.
				for (int j = 0; j < action.UserCount; j++)
				{
					AppAction_Case otherCase = action.UserGetElement(j) as AppAction_Case;
					if (otherCase != null && !this.UserContains(otherCase))
					{
						return false;
					}
				}
				return true;
			}

			public virtual void ClearLightControlList()
			{
			}

			public virtual bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
			{
				return true;
			}

			public virtual bool GenerateResolveLeadingLight(AppLightControlListContainer parLightControlListContainer, ErrorContainer error)
			{
				return true;
			}

			public virtual void MakeDefaultConfiguration()
			{
			}

			public virtual bool Check(bool parIncludeDevices, ErrorContainer parError)
			{
				bool result = true;
				if (parIncludeDevices)
				{
					// Every output is checked even after one fails, so parError collects all
					// problems. Without devices the base check passes.
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null && !appOutput.Check(parError))
						{
							result = false;
						}
					}
				}
				return result;
			}

			public virtual void GenerateInit()
			{
			}

			public virtual void GenerateResolveDependency()
			{
			}

			public virtual bool GenerateInteractionQuery(string queryId)
			{
				return false;
			}

			public virtual string GenerateGetArrayName()
			{
				return null;
			}

			public virtual string GenerateGetVariableName(string parAction)
			{
				return this.GenerateGetArrayName();
			}

			public virtual bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
			{
				return true;
			}

			public virtual bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
			{
				return true;
			}

			public virtual string GenerateGetSignalEventListName()
			{
				return null;
			}

			/// <summary>
			/// Returns the event list name only while ActionActivated holds. The action argument
			/// does not change the result here.
			/// </summary>
			public virtual string GenerateGetSignalEventListName(string action)
			{
				string result;
				if (this.ActionActivated)
				{
					result = this.GenerateGetSignalEventListName();
				}
				else
				{
					result = null;
				}
				return result;
			}

			public virtual bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
			{
				return true;
			}

			public virtual bool GenerateExistInlineEventBralatix()
			{
				return false;
			}

			/// <summary>
			/// Opens one If block per case condition, writes the body, then closes them with
			/// matching EndIfs. GenerateCaseCheckForIf counts opened blocks in openedIfCount and raises tab.
			/// Each EndIf lowers tab by 2, so the indentation ends where it started.
			/// </summary>
			public bool GenerateAddInlineEventBralatix(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error, bool parCheckForCase)
			{
				byte openedIfCount = 0;
				foreach (UserItem current in this.user)
				{
					AppAction_Case appAction_Case = current.user as AppAction_Case;
					// When parCheckForCase is true the case checks are skipped, so the body is
					// emitted without If blocks and openedIfCount stays 0.
					if (appAction_Case != null && !parCheckForCase && !appAction_Case.GenerateCaseCheckForIf(bralatixData, ref tab, ref openedIfCount, error))
					{
						return false;
					}
				}
				// The body comes from the virtual Sub method, at the indentation reached after the
				// If blocks. If it fails, the method returns before any EndIf is written.
				if (!this.GenerateAddInlineEventBralatixSub(bralatixData, ref tab, parInput, error))
				{
					return false;
				}
				for (byte i = 0; i < openedIfCount; i += 1)
				{
					tab -= 2;
					bralatixData.AddBralatixSourceLine(tab, "EndIf");
				}
				return true;
			}

			public virtual bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
			{
				return true;
			}

			public virtual bool GenerationAfterBralatixCompile(BralatixData bralatixData, ErrorContainer error)
			{
				return true;
			}

			public virtual bool GenerateConditionCaptureState(string parConditionVariable, BralatixData bralatixData, byte tab, ErrorContainer error, ref int parCounter)
			{
				return true;
			}

			public virtual bool GenerateConditionCheckForExit(BralatixData bralatixData, byte tab, ErrorContainer error)
			{
				return true;
			}

			public virtual bool GenerateAddBralatixSynchronizeToLightList(BralatixData parBralatixData, byte parTab, AppLightControlList parLightControlList, ErrorContainer parError)
			{
				return true;
			}

			public virtual bool GenerationExistMonitorFunctionality()
			{
				return false;
			}

			public virtual bool GenerateHelper_ExistSignalEventBralatix(string action)
			{
				// A signal event exists when the function emits inline code or has an event list
				// name.
				return this.GenerateExistInlineEventBralatix() || this.GenerateGetSignalEventListName() != null;
			}

			public virtual bool GenerateHelper_StoreStaticInputState()
			{
				return false;
			}

			public virtual bool GenerateHelper_CheckCase(BralatixData bralatixData, ref byte tab, ErrorContainer error)
			{
				// Each case user writes its exit check; the first failure stops the walk and
				// returns false.
				using (List<UserItem>.Enumerator enumerator = this.user.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						UserItem current = enumerator.Current;
						AppAction_Case appAction_Case = current.user as AppAction_Case;
						if (appAction_Case != null && !appAction_Case.GenerateCaseCheckForExit(bralatixData, ref tab, error))
						{
							return false;
						}
					}
				}
				return true;
			}

			/// <summary>
			/// Counts switch and leading-level condition actions in output order, then user order.
			/// Example: parIndex 1 returns the second one found; null when there are fewer.
			/// </summary>
			public AppAction GenerateHelper_GetNextConnectedActionSwitchCondition(int parIndex)
			{
				int conditionIndex = 0;
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.GetElement(i) as AppOutput;
					if (appOutput != null)
					{
						for (int j = 0; j < appOutput.UserCount; j++)
						{
							AppAction appAction = appOutput.UserGetElement(j) as AppAction;
							if (appAction != null && (appAction.xmlName == "AppAction_Switch_Condition" || appAction.xmlName == "AppAction_LeadingLevel_Condition"))
							{
								if (conditionIndex == parIndex)
								{
									return appAction;
								}
								conditionIndex++;
							}
						}
					}
				}
				return null;
			}

			public byte GenerateHelper_GetPirPortMask()
			{
				byte pirPortMask = 0;
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.GetElement(i) as AppOutput;
					if (appOutput != null)
					{
						AppAction_Pir_LightList appAction_Pir_LightList = appOutput.UserGetElementByXmlName("AppAction_Pir_LightList") as AppAction_Pir_LightList;
						if (appAction_Pir_LightList != null)
						{
							// ORs together the port masks of the first PIR list on each output, so
							// outputs sharing a port add no new bit.
							pirPortMask |= appAction_Pir_LightList.GetPirPortMask();
						}
					}
				}
				return pirPortMask;
			}

			public bool GenerateHelper_IsInputSwitchConnected()
			{
				// True when any of the five named input types is linked: coupler switch, UDP
				// switch, clock range, two-date clock range or date range.
				return this.UserGetElementByXmlName("AppInput_CouplerSwitch") != null || (this.UserGetElementByXmlName("AppInput_UdpSwitch") != null) || (this.UserGetElementByXmlName("AppInput_ClockRange") != null) || (this.UserGetElementByXmlName("AppInput_Clock2DateRange") != null) || this.UserGetElementByXmlName("AppInput_DateRange") != null;
			}

			public byte GetDaliFadeTime(ValidString fadeTime)
			{
				// Uses the normal default fade time as the fallback, not the PIR light-off one.
				return this.GetDaliFadeTime(fadeTime, false);
			}

			public byte GetDaliFadeTime(ValidString fadeTime, bool defaulPirLightOff)
			{
				byte daliFadeTime = 255;
				daliFadeTime = AppUtil.GetDaliFadeTime(fadeTime);
				// A converted value above 15 is replaced by the application default: the PIR
				// light-off fade when defaulPirLightOff is set, otherwise the normal fade. Without
				// an application, the value above 15 is returned unchanged.
				if (daliFadeTime > 15)
				{
					AppApplication application = this.Application;
					if (application != null)
					{
						if (defaulPirLightOff)
						{
							daliFadeTime = AppUtil.GetDaliFadeTime(application.defaultParameter.fadeTimePirLightOff);
						}
						else
						{
							daliFadeTime = AppUtil.GetDaliFadeTime(application.defaultParameter.fadeTime);
						}
					}
				}
				return daliFadeTime;
			}

			public bool HelperAddActionBralatix(byte tab, ValidString fadeTime, ValidString action, ValidDouble level, ValidDouble colourTemperature, ValidUInt32 rgb, ValidDouble scale, ValidElement scene, ValidDouble regulationValue, ValidString pirConnection, ValidBool pirTimerEnabled, ValidBool pirLightIgnore, ValidString effectEnable, ValidString effectMood, BralatixData bralatixData, ErrorContainer error)
			{
				int red = 0;
				int green = 0;
				int blue = 0;
				int white = 0;
				// Requires lightControlList to be set: the method reads its array name before
				// anything else and has no null check.
				string arrayName = this.lightControlList.GenerateGetArrayName();
				byte daliFadeTime = this.GetDaliFadeTime(fadeTime);
				// The scale is rounded to a whole number and cast to byte; it is used only by the
				// scale and startRegulationScaled actions.
				byte roundedScale = (byte)Math.Round(scale.Wert, 0);
				byte effectFlag = 0;
				byte pirTimerOff = 0;
				byte pirIgnore = 0;
				// pirTimerOff is 1 when the PIR timer is disabled, which inverts the stored flag. pirIgnore
				// is 1 when the PIR should ignore this light.
				if (!pirTimerEnabled.Wert)
				{
					pirTimerOff = 1;
				}
				if (pirLightIgnore.Wert)
				{
					pirIgnore = 1;
				}
				// effectFlag is 1 for "enable", 2 for "disable" and 0 for any other text.
				if (effectEnable.Text == "enable")
				{
					effectFlag = 1;
				}
				else
				{
					if (effectEnable.Text == "disable")
					{
						effectFlag = 2;
					}
				}
				// mood_B to mood_O map to 1 to 14, for example mood_D gives 3. mood_A, an unknown
				// text or an invalid value leaves 0.
				byte moodIndex = 0;
				if (effectMood.Valid)
				{
					string moodText = effectMood.Text;
					if (!(moodText == "mood_B"))
					{
						if (!(moodText == "mood_C"))
						{
							if (!(moodText == "mood_D"))
							{
								if (!(moodText == "mood_E"))
								{
									if (!(moodText == "mood_F"))
									{
										if (!(moodText == "mood_G"))
										{
											if (!(moodText == "mood_H"))
											{
												if (!(moodText == "mood_I"))
												{
													if (!(moodText == "mood_J"))
													{
														if (!(moodText == "mood_K"))
														{
															if (!(moodText == "mood_L"))
															{
																if (!(moodText == "mood_M"))
																{
																	if (!(moodText == "mood_N"))
																	{
																		if (moodText == "mood_O")
																		{
																			moodIndex = 14;
																		}
																	}
																	else
																	{
																		moodIndex = 13;
																	}
																}
																else
																{
																	moodIndex = 12;
																}
															}
															else
															{
																moodIndex = 11;
															}
														}
														else
														{
															moodIndex = 10;
														}
													}
													else
													{
														moodIndex = 9;
													}
												}
												else
												{
													moodIndex = 8;
												}
											}
											else
											{
												moodIndex = 7;
											}
										}
										else
										{
											moodIndex = 6;
										}
									}
									else
									{
										moodIndex = 5;
									}
								}
								else
								{
									moodIndex = 4;
								}
							}
							else
							{
								moodIndex = 3;
							}
						}
						else
						{
							moodIndex = 2;
						}
					}
					else
					{
						moodIndex = 1;
					}
				}
				// Example: effect enabled, PIR timer enabled and the light not ignored give "1, 0,
				// 0". This string fills the last three arguments of most LightOn calls.
				string flagArguments = effectFlag.ToString() + ", " + pirTimerOff.ToString() + ", " + pirIgnore.ToString();

				// An action text not listed below writes nothing and still returns true.
				switch (action.Text)
				{ 
					case "nothing":
					{
						// With no action, only the effect setting is written: a start when
						// enabled, a stop when disabled, and nothing otherwise.
						string effectEnableText = effectEnable.Text;
						if (effectEnableText == "enable")
						{
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListEffectStart( ",
								arrayName,
								"[], 1, ",
								daliFadeTime.ToString(),
								", ",
								moodIndex.ToString(),
								" )"
							}));
						}
						else
						{
							if (effectEnableText == "disable")
							{
								bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + arrayName + "[] )");
							}
						}
						break;
					}
					case "StartEffect":
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListEffectStart( ",
							arrayName,
							"[], 1, ",
							daliFadeTime.ToString(),
							", ",
							moodIndex.ToString(),
							" )"
						}));
						break;
					case "StopEffect":
						bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + arrayName + "[] )");
						break;
					case "off":
					{
						// When a connected region is in swarm mode, "off" dims to the region's
						// swarm level through LightOn instead of switching off.
						ViewBoxRegion swarmViewBoxRegion = this.GetSwarmViewBoxRegion();
						if (swarmViewBoxRegion != null)
						{
							byte daliLevel = DaliUtil.InverseDimmkurvePercentToDali(swarmViewBoxRegion.swarmLevel.Wert);
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListLightOn( ",
								arrayName,
								"[], 1, ",
								daliFadeTime.ToString(),
								", ",
								daliLevel.ToString(),
								", ",
								flagArguments,
								" )"
							}));
						}
						else
						{
							// pir_Disabled gives 0; nothing and pir_Enabled_30s give 1;
							// pir_Enabled gives 2; any other text keeps 0.
							byte pirArgument = 0;
							string pirConnectionText = pirConnection.Text;
							if (!(pirConnectionText == "pir_Disabled"))
							{
								if (pirConnectionText == "nothing" || (pirConnectionText == "pir_Enabled_30s"))
								{
									pirArgument = 1;
								}
								else
								{
									if (pirConnectionText == "pir_Enabled")
									{
										pirArgument = 2;
									}
								}
							}
							else
							{
								pirArgument = 0;
							}
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListLightOff( ",
								arrayName,
								"[], ",
								daliFadeTime.ToString(),
								", ",
								pirArgument.ToString(),
								", ",
								effectFlag.ToString(),
								", 1 )"
							}));
						}
						break;
					}
					case "goToLevel":
					{
						// A missing level falls back to 254 and adds a warning instead of an
						// error, so generation continues.
						byte daliLevel = 254;
						if (level.Valid)
						{
							daliLevel = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
						}
						else
						{
							error.AddWarning("Missing light level", this);
						}
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListLightOn( ",
							arrayName,
							"[], 1, ",
							daliFadeTime.ToString(),
							", ",
							daliLevel.ToString(),
							", ",
							flagArguments,
							" )"
						}));
						break;
					}
					case "goToColourTemperature":
					{
						// Converts the colour temperature to a mired value for the SetMired call;
						// the light level is left alone.
						ushort mired = DaliUtil.ColourTemperatureToMired(colourTemperature.Wert);
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListSetMired( ",
							arrayName,
							"[], ",
							mired.ToString(),
							", ",
							daliFadeTime.ToString(),
							" )"
						}));
						break;
					}
					case "goToColourTemperatureAndLevel":
					{
						byte daliLevel = 254;
						if (level.Valid)
						{
							daliLevel = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
						}
						else
						{
							error.AddWarning("Missing light level", this);
						}
						ushort mired = DaliUtil.ColourTemperatureToMired(colourTemperature.Wert);
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListSetLevelMired( ",
							arrayName,
							"[], ",
							daliLevel.ToString(),
							", ",
							mired.ToString(),
							", ",
							daliFadeTime.ToString(),
							" )"
						}));
						break;
					}
					case "goToColour":
					{
						// The colour components go into a global parameter array named after this
						// action's cleaned-up title, which the SetRgb or SetRgbw call then reads.
						string str = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);
						// With any RGBW-capable output, the colour is split into four components
						// and corrected for white before being written.
						if (this.CheckRgbwSupported())
						{
							ColorUtil.LongColorNumberToRgbw(rgb.Wert, ref red, ref green, ref blue, ref white);
							ColorUtil.CorrectRgbwForWhite(ref red, ref green, ref blue, ref white);
							bralatixData.AddBralatixSourceLine(tab, str + "[0] = " + red.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[1] = " + green.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[2] = " + blue.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[3] = " + white.ToString());
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListSetRgbw( ",
								arrayName,
								"[], ",
								str,
								"[], ",
								daliFadeTime.ToString(),
								", 0 )"
							}));
						}
						else
						{
							// Without RGBW support, three components are written and SetRgb is
							// used.
							ColorUtil.LongColorNumberToRgb(rgb.Wert, ref red, ref green, ref blue);
							bralatixData.AddBralatixSourceLine(tab, str + "[0] = " + red.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[1] = " + green.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[2] = " + blue.ToString());
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListSetRgb( ",
								arrayName,
								"[], ",
								str,
								"[], ",
								daliFadeTime.ToString(),
								", 0 )"
							}));
						}
						break;
					}
					case "goToColourAndLevel":
					{
						string str = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);
						if (this.CheckRgbwSupported())
						{
							ColorUtil.LongColorNumberToRgbw(rgb.Wert, ref red, ref green, ref blue, ref white);
							ColorUtil.CorrectRgbwForWhite(ref red, ref green, ref blue, ref white);
							bralatixData.AddBralatixSourceLine(tab, str + "[0] = " + red.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[1] = " + green.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[2] = " + blue.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[3] = " + white.ToString());
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListSetRgbw( ",
								arrayName,
								"[], ",
								str,
								"[], ",
								daliFadeTime.ToString(),
								", 1 )"
							}));
						}
						else
						{
							ColorUtil.LongColorNumberToRgb(rgb.Wert, ref red, ref green, ref blue);
							bralatixData.AddBralatixSourceLine(tab, str + "[0] = " + red.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[1] = " + green.ToString());
							bralatixData.AddBralatixSourceLine(tab, str + "[2] = " + blue.ToString());
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListSetRgb( ",
								arrayName,
								"[], ",
								str,
								"[], ",
								daliFadeTime.ToString(),
								", 1 )"
							}));
						}
						// After the colour is set with the final argument 1, a LightOn with the
						// same level rule as goToLevel follows.
						byte daliLevel = 254;
						if (level.Valid)
						{
							daliLevel = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
						}
						else
						{
							error.AddWarning("Missing light level", this);
						}
						// In this LightOn the effect slot is always 2, whatever effectEnable
						// holds. Only pirTimerOff and pirIgnore are taken from the parameters.
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListLightOn( ",
							arrayName,
							"[], 1, ",
							daliFadeTime.ToString(),
							", ",
							daliLevel.ToString(),
							", 2, ",
							pirTimerOff.ToString(),
							", ",
							pirIgnore.ToString(),
							" )"
						}));
						break;
					}
					case "goToLastLevel":
						// Passes 255 in the level slot with mode 1, instead of a converted level.
						bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + arrayName + "[], 1, " + daliFadeTime.ToString() + ", 255, " + flagArguments + " )");
						break;
					case "goToScene":
					case "gotoLastScene":
					{
						// A scene number above 15 is treated as no scene: an error naming the
						// connected regions and outputs is recorded, and the method returns false
						// without writing a line.
						byte sceneNumber = this.lightControlList.GetSceneNumber(scene.TitelText);
						if (sceneNumber > 15)
						{
							string @string = Resource.GetString("IDS_E_NoSceneDefined");
							error.AddError(@string, "No valid scene selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
							return false;
						}
						// The two scene actions differ only in the mode argument, 7 for
						// gotoLastScene and 4 for goToScene.
						if (action.Text == "gotoLastScene")
						{
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListLightOn( ",
								arrayName,
								"[], 7, ",
								daliFadeTime.ToString(),
								", ",
								sceneNumber.ToString(),
								",",
								flagArguments,
								" )"
							}));
						}
						else
						{
							bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
							{
								"LightControlListLightOn( ",
								arrayName,
								"[], 4, ",
								daliFadeTime.ToString(),
								", ",
								sceneNumber.ToString(),
								",",
								flagArguments,
								" )"
							}));
						}
						break;
					}
					case "goToMasterLevel":
						// Mode 5 with 255 in the level slot, like goToLastLevel but with a
						// different mode.
						bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + arrayName + "[], 5, " + daliFadeTime.ToString() + ", 255, " + flagArguments + " )");
						break;
					case "goToMasterLevelRegulation":
					case "startRegulation":
						// Both actions write the same mode 2 call with level 0;
						// startRegulationScaled differs only by passing the rounded scale.
						bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + arrayName + "[], 2, " + daliFadeTime.ToString() + ", 0, " + flagArguments + " )");
						break;
					case "startRegulationScaled":
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListLightOn( ",
							arrayName,
							"[], 2, ",
							daliFadeTime.ToString(),
							", ",
							roundedScale.ToString(),
							",",
							flagArguments,
							" )"
						}));
						break;
					case "scale":
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListLightOn( ",
							arrayName,
							"[], 3, ",
							daliFadeTime.ToString(),
							", ",
							roundedScale.ToString(),
							",",
							flagArguments,
							" )"
						}));
						break;
					case "setRegulationValue":
					{
						// Every output with a regulation list gets its setpoint slot 1 written, so
						// one action can update several regulations.
						int i = 0;
						while (i < this.Count)
						{
							AppOutput appOutput = this.GetElement(i) as AppOutput;
							if (appOutput != null)
							{
								AppAction_Regulation_LightList appAction_Regulation_LightList = appOutput.UserGetElementByXmlName("AppAction_Regulation_LightList") as AppAction_Regulation_LightList;
								if (appAction_Regulation_LightList != null)
								{
									string variableName = appAction_Regulation_LightList.GenerateGetVariableName("SetpointArray");
									// The setpoint is rounded to a whole number and cast to byte.
									byte value = (byte)Math.Round(regulationValue.Wert, 0);
									bralatixData.AddBralatixSourceLine(tab, variableName + "[1] = " + value.ToString());
									AppInput_UdpRegulationParameter appInput_UdpRegulationParameter = appAction_Regulation_LightList.UserGetElementByXmlName("AppInput_RegulationParameter") as AppInput_UdpRegulationParameter;
									// Feedback is sent only when the regulation list has a user
									// named AppInput_RegulationParameter that is a UDP regulation
									// parameter.
									if (appInput_UdpRegulationParameter != null)
									{
										bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
										{
											"UdpSendFeedbackLightControlList( ",
											arrayName,
											"[], ",
											appInput_UdpRegulationParameter.idName.Wert.ToString(),
											", 7 )"
										}));
									}
								}
							}
							i++;
						}
						break;
					}
					case "StartSunFollow":
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListSunFollowStart( ",
							arrayName,
							"[], ",
							daliFadeTime.ToString(),
							" )"
						}));
						break;
					case "StopSunFollow":
						bralatixData.AddBralatixSourceLine(tab, "LightControlListSunFollowStop( " + arrayName + "[] )");
						break;
					case "SetLastLevel":
					{
						// The level is converted as given, without the validity check and warning
						// used by goToLevel.
						byte value = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListSetLastLevel( ",
							arrayName,
							"[],",
							daliFadeTime.ToString(),
							", ",
							value.ToString(),
							" )"
						}));
						break;
					}
					case "goToLevelVariable":
						// Level 0 with 6 in the effect slot. pirTimerOff and pirIgnore follow as usual.
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListLightOn( ",
							arrayName,
							"[], 1, ",
							daliFadeTime.ToString(),
							", 0, 6, ",
							pirTimerOff.ToString(),
							", ",
							pirIgnore.ToString(),
							" )"
						}));
						break;
					case "StoreLightLevel":
					{
						// StoreLightLevel only stores the level variable. StoreLightLevelAndUpdate
						// below also passes the fade time.
						byte value = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListSetLightVariable( ",
							arrayName,
							"[],",
							value.ToString(),
							" )"
						}));
						break;
					}
					case "StoreLightLevelAndUpdate":
					{
						byte value = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
						bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
						{
							"LightControlListSetLightVariableAndUpdate( ",
							arrayName,
							"[],",
							daliFadeTime.ToString(),
							", ",
							value.ToString(),
							" )"
						}));
						break;
					}
				}
				return true;
			}

			/// <summary>
			/// Uses only the first input user. It collects the array names of other toggle-mode
			/// switch light lists on that input which have the same InputCount and include every
			/// input of this action. Returns null when there is no input or no match.
			/// </summary>
			private StringContainer HelperSearchOtherToggleFunction()
			{
				int inputCount = this.InputCount;
				AppInput appInput = null;
				for (int i = 0; i < this.UserCount; i++)
				{
					appInput = (this.UserGetElement(i) as AppInput);
					if (appInput != null)
					{
						break;
					}
				}
				StringContainer result;
				if (appInput == null)
				{
					result = null;
				}
				else
				{
					StringContainer stringContainer = null;
					int j = 0;
					while (j < appInput.Count)
					{
						AppAction_Switch_LightList appAction_Switch_LightList = appInput.GetElementByXmlName("AppAction_Switch_LightList", j) as AppAction_Switch_LightList;
						if (appAction_Switch_LightList == null)
						{
							break;
						}
						// Stepping j ends at the first index where no further switch light list is
						// found, so the search runs only through that input's switch light lists.
						if (appAction_Switch_LightList != this)
						{
							if (appAction_Switch_LightList.InputCount == inputCount)
							{
								if (!(appAction_Switch_LightList.switchMode.Text != "toggleMode"))
								{
									bool sameInputs = true;
									for (int i = 0; i < this.UserCount; i++)
									{
										AppInput ownInput = this.UserGetElement(i) as AppInput;
										if (ownInput != null && !appAction_Switch_LightList.UserContains(ownInput))
										{
											sameInputs = false;
											break;
										}
									}
									if (sameInputs)
									{
										if (stringContainer == null)
										{
											stringContainer = new StringContainer();
										}
										if (appAction_Switch_LightList.lightControlList != null)
										{
											stringContainer.Add(appAction_Switch_LightList.lightControlList.GenerateGetArrayName());
										}
									}
								}
							}
						}
						j++;
					}
					result = stringContainer;
				}
				return result;
			}

			public bool HelperAddActionBralatix_PropertyEffectVisible(ValidString action)
			{
				bool result;
				// Lists the actions for which the effect setting applies; every other action hides
				// it.
				switch (action.Text)
				{
					case "nothing":
					case "off":
					case "goToLevel":
					case "goToLastLevel":
					case "goToScene":
					case "startRegulation":
					case "startRegulationScaled":
					case "scale":
						result = true;
						return result;
				}
				result = false;
				return result;
			}

			/// <summary>
			/// mood_A and mood_B are refreshed in all cases. Moods C to O are enabled when
			/// GetEffectMoodSize reaches 3 to 15. Example: a size of 4 enables C and D and disables
			/// E through O.
			/// </summary>
			public bool HelperUpdateMoodControl(DataItemDiscriptor parDataItemDiscriptorMood)
			{
				if (parDataItemDiscriptorMood != null)
				{
					int effectMoodSize = this.GetEffectMoodSize;
					DataItemEditor_ListToString dataItemEditor_ListToString = parDataItemDiscriptorMood.DataItemEditor as DataItemEditor_ListToString;
					if (dataItemEditor_ListToString != null)
					{
						this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_A");
						this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_B");
						if (effectMoodSize >= 3)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_C", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_C");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_C", false);
						}
						if (effectMoodSize >= 4)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_D", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_D");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_D", false);
						}
						if (effectMoodSize >= 5)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_E", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_E");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_E", false);
						}
						if (effectMoodSize >= 6)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_F", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_F");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_F", false);
						}
						if (effectMoodSize >= 7)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_G", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_G");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_G", false);
						}
						if (effectMoodSize >= 8)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_H", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_H");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_H", false);
						}
						if (effectMoodSize >= 9)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_I", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_I");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_I", false);
						}
						if (effectMoodSize >= 10)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_J", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_J");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_J", false);
						}
						if (effectMoodSize >= 11)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_K", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_K");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_K", false);
						}
						if (effectMoodSize >= 12)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_L", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_L");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_L", false);
						}
						if (effectMoodSize >= 13)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_M", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_M");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_M", false);
						}
						if (effectMoodSize >= 14)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_N", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_N");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_N", false);
						}
						if (effectMoodSize >= 15)
						{
							dataItemEditor_ListToString.ChangeEnable("mood_O", true);
							this.HelperUpdateEffectModeItem(this.PropActionCase, dataItemEditor_ListToString, "mood_O");
						}
						else
						{
							dataItemEditor_ListToString.ChangeEnable("mood_O", false);
						}
					}
					// Returns true only when the size is above 1. A null descriptor or a size of 0
					// or 1 gives false.
					if (effectMoodSize > 1)
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Collects the feedback inputs of every relay output, then writes relay feedback for
			/// UDP buttons and KNX inputs. Other input types are skipped, and the result is true
			/// whatever the calls report.
			/// </summary>
			protected bool HelperAddRelayFeedbackBralatix(int parTab, BralatixData parBralatixData, ErrorContainer parError)
			{
				ElementContainer elementContainer = new ElementContainer();
				using (List<Element>.Enumerator enumerator = this.container.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						Element current = enumerator.Current;
						AppOutput_Relay appOutput_Relay = current as AppOutput_Relay;
						if (appOutput_Relay != null)
						{
							ElementContainer feedbackInputList = appOutput_Relay.GetFeedbackInputList();
							elementContainer.Add(feedbackInputList);
						}
					}
				}
				if (elementContainer.Count > 0)
				{
					for (int i = 0; i < elementContainer.Count; i++)
					{
						Element element = elementContainer[i];
						AppInput_UdpButton appInput_UdpButton = element as AppInput_UdpButton;
						if (appInput_UdpButton != null)
						{
							appInput_UdpButton.GenerateFeedbackAddToRelais(parTab, parBralatixData, parError);
						}
						else
						{
							AppInput_KnxInput appInput_KnxInput = element as AppInput_KnxInput;
							if (appInput_KnxInput != null)
							{
								appInput_KnxInput.GenerateFeedbackAddToRelais(parTab, parBralatixData, parError);
							}
						}
					}
				}
				return true;
			}

			public virtual void GenerationAddFunctionTypeId(StringContainer parStringContainer)
			{
			}

			/// <summary>
			/// With a null case, the action matches only when it has no case link at all. Otherwise
			/// it matches when it is linked to the given case.
			/// </summary>
			public bool CheckForActionCase(AppAction_Case actionCase)
			{
				if (actionCase == null)
				{
					for (int userIndex = 0; userIndex < this.UserCount; userIndex++)
					{
						if (this.UserGetElement(userIndex) is AppAction_Case)
						{
							return false;
						}
					}
					return true;
				}
				return this.UserContains(actionCase);
			}

			/// <summary>
			/// Sets this action's time one unit after the latest valid time of the other actions in
			/// its first sequencer. Example: siblings at 10.0 and 25.5 give 26.5, which the uint
			/// cast turns into 26. Nothing changes when no sibling has a valid time or this action
			/// has no time.
			/// </summary>
			public void TimeActionAutoset()
			{
				uint increment = 1u;
				double latestTime = 0.0;
				bool found = false;
				for (int i = 0; i < this.UserCount; i++)
				{
					AppAction_Sequencer appAction_Sequencer = this.UserGetElement(i) as AppAction_Sequencer;
					if (appAction_Sequencer != null)
					{
						for (int j = 0; j < appAction_Sequencer.Count; j++)
						{
							AppAction appAction = appAction_Sequencer[j] as AppAction;
							if (appAction != null && appAction != this && appAction.timeAction != null && appAction.timeAction.Valid)
							{
								if (latestTime < appAction.timeAction.Wert)
								{
									latestTime = appAction.timeAction.Wert;
								}
								found = true;
							}
						}
						// Only the first sequencer user is considered.
						break;
					}
				}
				if (found && this.timeAction != null)
				{
					this.timeAction.ValidWert = (uint)(latestTime + increment);
				}
			}

			/// <summary>
			/// Example: a time with a random delay on an impulse light list gives "text (formatted
			/// time-Random)". Without a time value the text is returned unchanged.
			/// </summary>
			public string AddTimeActionToString(string parString)
			{
				string result;
				if (this.timeAction != null)
				{
					AppAction_Impuls_LightList appAction_Impuls_LightList = this as AppAction_Impuls_LightList;
					if (appAction_Impuls_LightList != null && appAction_Impuls_LightList.randomDelay.Wert)
					{
						result = parString + " (" + StringUtil.NumberToTimeString(this.timeAction.Wert) + "-Random)";
					}
					else
					{
						result = parString + " (" + StringUtil.NumberToTimeString(this.timeAction.Wert) + ")";
					}
				}
				else
				{
					result = parString;
				}
				return result;
			}

			public void CollectControlGear(ref int callCout, ControlGearContainer collectGearContainer, bool[] broadcastPortArray, bool parNoOffsetDevice)
			{
				// callCout limits the recursion through nested actions: each level adds one on
				// entry and removes it on exit. Once the count is above 10 the call returns
				// without collecting.
				if (callCout <= 10)
				{
					callCout++;
					if (this.Count > 0)
					{
						foreach (Element current in this.container)
						{
							AppOutput_BL appOutput_BL = current as AppOutput_BL;
							if (appOutput_BL != null)
							{
								appOutput_BL.CollectControlGear(ref callCout, collectGearContainer, broadcastPortArray, parNoOffsetDevice);
							}
							else
							{
								AppAction appAction = current as AppAction;
								if (appAction != null)
								{
									appAction.CollectControlGear(ref callCout, collectGearContainer, broadcastPortArray, parNoOffsetDevice);
								}
							}
						}
					}
					callCout--;
				}
			}

			/// <summary>
			/// False when any activated input is virtual. Inactive virtual inputs do not count.
			/// </summary>
			public bool CheckDeviceVirtual(ErrorContainer parError)
			{
				bool result = true;
				for (int i = 0; i < this.UserCount; i++)
				{
					AppInput appInput = this.UserGetElement(i) as AppInput;
					if (appInput != null && appInput.activated.Wert && appInput.IsVirtual)
					{
						result = false;
					}
				}
				return result;
			}

			/// <summary>
			/// The scene methods below pass the call on to each AppOutput element and do nothing
			/// else themselves.
			/// </summary>
			public void FillScenesTitelList(AppScenesTitelList scenesTitelList)
			{
				if (scenesTitelList != null)
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.container[i] as AppOutput;
						if (appOutput != null)
						{
							appOutput.FillScenesTitelList(scenesTitelList);
						}
					}
				}
			}

			public void FillScenesOutputList(AppScenesOutputList scenesOutputList)
			{
				if (scenesOutputList != null)
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.container[i] as AppOutput;
						if (appOutput != null)
						{
							appOutput.FillScenesOutputList(scenesOutputList);
						}
					}
				}
			}

			public void MakeScene(DeviceTitel deviceTitel)
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.container[i] as AppOutput;
					if (appOutput != null)
					{
						appOutput.MakeScene(deviceTitel);
					}
				}
			}

			public bool ExistSceneData(DeviceTitel deviceTitel)
			{
				bool result = false;
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.container[i] as AppOutput;
					if (appOutput != null)
					{
						// Uses |= rather than returning early, so every output is queried even
						// after one reports data.
						result |= appOutput.ExistSceneData(deviceTitel);
					}
				}
				return result;
			}

			public void MoveSceneData(DeviceTitel parOldSceneTitel, DeviceTitel parNewSceneTitel, bool parFlagReplace)
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.container[i] as AppOutput;
					if (appOutput != null)
					{
						appOutput.MoveSzeneData(parOldSceneTitel, parNewSceneTitel, parFlagReplace);
					}
				}
			}

			/// <summary>
			/// An empty or null title, or a missing application, gives null. Otherwise the scene
			/// title is fetched or created and a scene is made on all outputs.
			/// </summary>
			public DeviceTitel GetMakeScene(string titel)
			{
				DeviceTitel sceneTitel;
				if (titel == null || titel.Length == 0)
				{
					sceneTitel = null;
				}
				else
				{
					AppApplication application = this.Application;
					if (application == null)
					{
						sceneTitel = null;
					}
					else
					{
						DeviceTitel deviceTitel = application.DeviceTitelContainer.GetMakeDeviceTitel(TypeDeviceTitelClass.Scene, titel);
						this.MakeScene(deviceTitel);
						sceneTitel = deviceTitel;
					}
				}
				return sceneTitel;
			}

			public virtual void DestroyScene(DeviceTitel deviceTitel)
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.container[i] as AppOutput;
					if (appOutput != null)
					{
						appOutput.DestroyScene(deviceTitel);
					}
				}
			}

			public void FillScenesValueList(AppScenesValueList scenesValueList, DeviceTitel deviceTitel)
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.container[i] as AppOutput;
					if (appOutput != null)
					{
						appOutput.FillScenesValueList(scenesValueList, deviceTitel);
					}
				}
			}

			public virtual bool IsSceneUsed(DeviceTitel parSzeneDeviceTitel, ElementContainer parOutputList)
			{
				return false;
			}

			/// <summary>
			/// Mix outputs are added themselves. A BL group is expanded into its BLGear members,
			/// and other output types are not added.
			/// </summary>
			public void HelperPutAllSceneOutputIntoList(ElementContainer parOutputList)
			{
				if (parOutputList != null)
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							if (appOutput is AppOutput_MiredMix)
							{
								parOutputList.Add(appOutput);
							}
							else
							{
								if (appOutput is AppOutput_RgbMix)
								{
									parOutputList.Add(appOutput);
								}
								else
								{
									if (appOutput is AppOutput_RgbwMix)
									{
										parOutputList.Add(appOutput);
									}
									else
									{
										if (appOutput is AppOutput_BLGroup)
										{
											for (int j = 0; j < appOutput.Count; j++)
											{
												AppOutput_BLGear appOutput_BLGear = appOutput.GetElement(j) as AppOutput_BLGear;
												if (appOutput_BLGear != null)
												{
													parOutputList.Add(appOutput_BLGear);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			/// <summary>
			/// Walks up through upstream actions recursively and collects every UDP input reached.
			/// </summary>
			public void AddConnectedLanInputs(ElementContainer parLanInputContainer)
			{
				if (parLanInputContainer != null)
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						Element element = this.UserGetElement(i);
						AppAction appAction = element as AppAction;
						if (appAction != null)
						{
							appAction.AddConnectedLanInputs(parLanInputContainer);
						}
						else
						{
							AppInput_Udp appInput_Udp = element as AppInput_Udp;
							if (appInput_Udp != null)
							{
								parLanInputContainer.Add(appInput_Udp);
							}
						}
					}
				}
			}

			public bool CheckColourTemperatureInsideLimits(double parColourTemperature)
			{
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput_BL appOutput_BL = this.GetElement(i) as AppOutput_BL;
					if (appOutput_BL != null)
					{
						double parGroupWarmTemperature = appOutput_BL.ParGroupWarmTemperature;
						double parGroupCouldTemperature = appOutput_BL.ParGroupCouldTemperature;
						// A limit counts only when both bounds are above 0. Example: bounds 2700
						// and 6500 with a request of 2000 give false, while a bound of 0 lets any
						// value pass for that output.
						if (parGroupWarmTemperature > 0.0 && parGroupCouldTemperature > 0.0 && (parGroupWarmTemperature > parColourTemperature || parGroupCouldTemperature < parColourTemperature))
						{
							return false;
						}
					}
				}
				return true;
			}

			/// <summary>
			/// For each input, counts the toggle actions in the same case that have the same inputs
			/// as this one. Inputs with two or more such actions advance the multi-toggle index,
			/// and at the second match for parIndex the input's Toggle variable name is taken.
			/// </summary>
			public string GetStateVariableForMultiToggleOnInput(int parIndex)
			{
				string variableName = null;
				bool sameInputSet = true;
				int multiToggleIndex = 0;
				for (int i = 0; i < this.UserCount; i++)
				{
					AppInput appInput = this.UserGetElement(i) as AppInput;
					if (appInput != null)
					{
						int toggleCount = 0;
						for (int j = 0; j < appInput.Count; j++)
						{
							AppAction appAction = appInput.GetElement(j) as AppAction;
							if (appAction != null && appAction.PropActionCase == this.PropActionCase && appAction.IsToggleFunctionUsed())
							{
								if (this.CompareForSameInputs(appAction))
								{
									// Example, parIndex 1: the first input has three matching
									// toggles, counted 1 to 3, so the index becomes 1. On the
									// second input the second toggle matches index 1, and that
									// input's Toggle name is returned.
									if (toggleCount >= 1)
									{
										if (multiToggleIndex == parIndex)
										{
											if (sameInputSet && variableName == null)
											{
												variableName = appInput.GenerateGetVariableName("Toggle");
											}
										}
										else
										{
											toggleCount++;
										}
									}
									else
									{
										toggleCount++;
									}
								}
								else
								{
									// A toggle action in the same case whose inputs differ clears
									// the name and blocks any later match, so the result is null
									// whether it comes before or after the match.
									sameInputSet = false;
									variableName = null;
								}
							}
						}
						if (toggleCount >= 2)
						{
							multiToggleIndex++;
						}
					}
				}
				return variableName;
			}

			/// <summary>
			/// InputCount must match, and it counts both input and output users. Each input of this
			/// action must also hold parAction as an element. A null argument gives false.
			/// </summary>
			protected bool CompareForSameInputs(AppAction parAction)
			{
				bool result;
				if (parAction != null && parAction.InputCount == this.InputCount)
				{
					for (int i = 0; i < this.UserCount; i++)
					{
						AppInput appInput = this.UserGetElement(i) as AppInput;
						if (appInput != null && !appInput.Contains(parAction))
						{
							result = false;
							return result;
						}
					}
					result = true;
					return result;
				}
				result = false;
				return result;
			}

			/// <summary>
			/// Checks thirteen toggle function names in turn through IsFunctionSet. The base
			/// version of IsFunctionSet returns false, so only derived overrides can make this
			/// true.
			/// </summary>
			public bool IsToggleFunctionUsed()
			{
				bool result;
				if (this.IsFunctionSet("toggleLevel"))
				{
					result = true;
				}
				else
				{
					if (this.IsFunctionSet("toggleLevelVariable"))
					{
						result = true;
					}
					else
					{
						if (this.IsFunctionSet("toggleLastLevel"))
						{
							result = true;
						}
						else
						{
							if (this.IsFunctionSet("toggleMasterLevel"))
							{
								result = true;
							}
							else
							{
								if (this.IsFunctionSet("toggleRegulation"))
								{
									result = true;
								}
								else
								{
									if (this.IsFunctionSet("toggleRegulationScaled"))
									{
										result = true;
									}
									else
									{
										if (this.IsFunctionSet("toggleScene"))
										{
											result = true;
										}
										else
										{
											if (this.IsFunctionSet("toggleColourAndLevel"))
											{
												result = true;
											}
											else
											{
												if (this.IsFunctionSet("toggleColourAndLastLevel"))
												{
													result = true;
												}
												else
												{
													if (this.IsFunctionSet("toggleColourTemperatureAndLevel"))
													{
														result = true;
													}
													else
													{
														if (this.IsFunctionSet("toggleColourTemperatureAndLastLevel"))
														{
															result = true;
														}
														else
														{
															if (this.IsFunctionSet("toggleLevelEffect"))
															{
																result = true;
															}
															else
															{
																if (this.IsFunctionSet("relayToggle"))
																{
																	result = true;
																}
																else
																{
																	result = false;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				return result;
			}

			/// <summary>
			/// Emits a CheckLightListOn for this function's light list, wrapped in the case's If
			/// blocks when a case is linked. The EndIf loop closes exactly the openedIfCount blocks that were
			/// opened and restores tab.
			/// </summary>
			public virtual bool AddToggleCheckStateVariableBralatix(string parVariableName, BralatixData bralatixData, ref byte tab, ErrorContainer error)
			{
				if (this.lightControlList != null)
				{
					// Without a light list nothing is written, and the method still returns true.
					byte openedIfCount = 0;
					AppAction_Case propActionCase = this.PropActionCase;
					if (propActionCase != null)
					{
						propActionCase.GenerateCaseCheckForIf(bralatixData, ref tab, ref openedIfCount, error);
					}
					string arrayName = this.lightControlList.GenerateGetArrayName();
					bralatixData.AddBralatixSourceLine(tab, string.Concat(new string[]
					{
						"CheckLightListOn( ",
						parVariableName,
						", ",
						arrayName,
						"[] )"
					}));
					for (byte i = 0; i < openedIfCount; i += 1)
					{
						tab -= 2;
						bralatixData.AddBralatixSourceLine(tab, "EndIf");
					}
				}
				return true;
			}

			public void ChangedParameter()
			{
				AppApplication application = this.Application;
				if (application != null)
				{
					application.ChangedParameter();
				}
			}

			public virtual bool OpenDialog()
			{
				return false;
			}

			/// <summary>
			/// Dummy-device inputs are left out, so the titles list only real inputs.
			/// </summary>
			public virtual StringContainer GetConnectedInput()
			{
				StringContainer stringContainer = new StringContainer();
				for (int i = 0; i < this.UserCount; i++)
				{
					AppInput appInput = this.UserGetElement(i) as AppInput;
					if (appInput != null && (appInput.dummyDevice == null || !appInput.dummyDevice.Wert))
					{
						stringContainer.Add(appInput.TitelFull.Text);
					}
				}
				return stringContainer;
			}

			/// <summary>
			/// A negative parMaxSize, the default, gives the full list; any other value uses the
			/// limited string form.
			/// </summary>
			public string GetConnectedInputString(int parMaxSize = -1)
			{
				StringContainer connectedInput = this.GetConnectedInput();
				string result;
				if (connectedInput != null)
				{
					if (parMaxSize < 0)
					{
						result = connectedInput.ToString();
					}
					else
					{
						result = connectedInput.ToStringLimited(parMaxSize);
					}
				}
				else
				{
					result = null;
				}
				return result;
			}

			/// <summary>
			/// Gathers the regions of every input without the option GetConnectedRegions(false)
			/// turns off, in one container that may hold repeated names.
			/// </summary>
			public StringContainer GetConnectedInputRegions()
			{
				StringContainer stringContainer = new StringContainer();
				for (int i = 0; i < this.UserCount; i++)
				{
					AppInput appInput = this.UserGetElement(i) as AppInput;
					if (appInput != null)
					{
						StringContainer connectedRegions = appInput.GetConnectedRegions(false);
						stringContainer.Add(connectedRegions);
					}
				}
				return stringContainer;
			}

			public string GetConnectedInputRegionsString()
			{
				StringContainer connectedInputRegions = this.GetConnectedInputRegions();
				string result;
				if (connectedInputRegions != null)
				{
					result = connectedInputRegions.ToString();
				}
				else
				{
					result = null;
				}
				return result;
			}

			public StringContainer GetConnectedOutput()
			{
				StringContainer stringContainer = new StringContainer();
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.GetElement(i) as AppOutput;
					if (appOutput != null)
					{
						stringContainer.Add(appOutput.Titel.Text);
					}
				}
				return stringContainer;
			}

			public string GetConnectedOutputString()
			{
				StringContainer connectedOutput = this.GetConnectedOutput();
				string result;
				if (connectedOutput != null)
				{
					result = connectedOutput.ToString();
				}
				else
				{
					result = null;
				}
				return result;
			}

			public StringContainer GetConnectedOutputRegions()
			{
				StringContainer stringContainer = new StringContainer();
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput appOutput = this.GetElement(i) as AppOutput;
					if (appOutput != null)
					{
						StringContainer connectedRegions = appOutput.GetConnectedRegions();
						stringContainer.Add(connectedRegions);
					}
					else
					{
						// Downstream actions add their own connected regions, so the walk follows
						// the whole function chain.
						AppAction appAction = this.GetElement(i) as AppAction;
						if (appAction != null)
						{
							StringContainer connectedRegions = appAction.GetConnectedRegions();
							stringContainer.Add(connectedRegions);
						}
					}
				}
				return stringContainer;
			}

			public string GetConnectedOutputRegionsString()
			{
				StringContainer connectedOutputRegions = this.GetConnectedOutputRegions();
				string result;
				if (connectedOutputRegions != null)
				{
					result = connectedOutputRegions.ToString();
				}
				else
				{
					result = null;
				}
				return result;
			}

			/// <summary>
			/// The output regions are added to the input container, which is returned; inputs come
			/// first in the result.
			/// </summary>
			public StringContainer GetConnectedRegions()
			{
				StringContainer connectedInputRegions = this.GetConnectedInputRegions();
				StringContainer connectedOutputRegions = this.GetConnectedOutputRegions();
				connectedInputRegions.Add(connectedOutputRegions);
				return connectedInputRegions;
			}

			public string GetConnectedRegionsString()
			{
				StringContainer connectedRegions = this.GetConnectedRegions();
				string result;
				if (connectedRegions != null)
				{
					result = connectedRegions.ToString();
				}
				else
				{
					result = null;
				}
				return result;
			}

			public byte HelperGetRelayMask()
			{
				byte relayMask = 0;
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput_Relay appOutput_Relay = this.GetElement(i) as AppOutput_Relay;
					if (appOutput_Relay != null)
					{
						// relayIndex counts from 1, so relay n sets bit n - 1. Example: relays 1
						// and 3 give 0b101 = 5. The byte cast keeps only the low eight bits, so
						// indices 1 to 8 fit.
						relayMask |= (byte)(1 << appOutput_Relay.relayIndex.Wert - 1);
					}
				}
				return relayMask;
			}

			/// <summary>
			/// Defaults for functions without state query support: not supported, no query helper
			/// and an empty result.
			/// </summary>
			public virtual bool BralatixStateSupported()
			{
				return false;
			}

			public virtual AppCheckBralatixStateHelper BralatixStateQuery()
			{
				return null;
			}

			public virtual string BralatixStateResult(AppCheckBralatixStateHelper parBralatixState)
			{
				return string.Empty;
			}

			public void HelperUpdateEffectModeItem(AppAction_Case parActionCase, DataItemEditor_ListToString dataItemEditor, string parMood)
			{
				string itemText = null;
				string cacheText = null;
				StringContainer stringContainer = new StringContainer();
				string elementText = null;
				// The mood's text and cache text are looked up by id; a mood not in the list
				// collects nothing.
				if (dataItemEditor.TripleDataList.GetItemById(parMood, ref itemText, ref cacheText))
				{
					for (int i = 0; i < this.Count; i++)
					{
						AppOutput appOutput = this.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							if (appOutput.CollectEffectMoodText(parActionCase, parMood, stringContainer))
							{
								break;
							}
							if (appOutput.XmlName == "AppOutput_BLGroup")
							{
								for (int j = 0; j < appOutput.Count; j++)
								{
									if (appOutput.GetElement(i) is AppOutput && appOutput.CollectEffectMoodText(parActionCase, parMood, stringContainer))
									{
										break;
									}
								}
								break;
							}
						}
					}
				}
				if (stringContainer.Count > 0)
				{
					elementText = Resource.GetString(itemText) + " (" + stringContainer.ToString() + ")";
				}
				// With collected texts the entry reads as the resource text followed by the texts
				// in brackets. Otherwise null is stored, which resets an earlier cached text.
				dataItemEditor.ChangeItemCachText(parMood, elementText);
			}

			public virtual void CheckRepairForValidFunction()
			{
			}

			/// <summary>
			/// Returns the first connected region in swarm mode, but only when swarm is visible in
			/// the application options. HelperAddActionBralatix uses it to turn "off" into the
			/// swarm level.
			/// </summary>
			public ViewBoxRegion GetSwarmViewBoxRegion()
			{
				AppApplication application = this.Application;
				if (application != null && application.applicationOptions.visibleSwarm.Wert)
				{
					ElementContainer elementContainer = AppApplication.GetConnectedViewBoxRegionsOfAction(this, true, true);
					if (elementContainer != null)
					{
						for (int i = 0; i < elementContainer.Count; i++)
						{
							ViewBoxRegion viewBoxRegion = elementContainer[i] as ViewBoxRegion;
							if (viewBoxRegion != null && viewBoxRegion.swarmMode.Wert)
							{
								return viewBoxRegion;
							}
						}
					}
				}
				return null;
			}

			public virtual void SetDefaultParameter()
			{
			}

			/// <summary>
			/// New elements are reported through a positive change filter, restricted to the
			/// property names listed by GetDefaultAddChangeMessageFilterList.
			/// </summary>
			public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
			{
				return Common.TypeMessageFilter.ChangeMessageFilterPositiv;
			}

			/// <summary>
			/// Returns a new container on each call, so callers can change it without affecting
			/// other elements.
			/// </summary>
			public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
			{
				return new StringContainer
				{
					"toString",
					"titel",
					"titleTemplate",
					"makeUpdate",
					"offsetValue",
					"offsetGroup"
				};
			}
	}
}
