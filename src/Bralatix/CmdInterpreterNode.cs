/*
 * Builds and searches a tree of interpreter entries, where each node holds one CmdInterpreterValue
 * and an ordered list of child nodes. Insert looks only among the current node's direct children:
 * it asks FindNode for a match and appends a new child only when none is found, so repeated
 * inserts with the same key share one child. The key-based FindNode compares id, states, event and
 * bit range, and also lets generic Value, Variable and VariableArrayPtr children stand for whole
 * families of specific ids. The index-based FindNode applies the same family rules by id alone and
 * returns a position instead of a node.
 */
using System;
using System.Collections.Generic;

namespace Bralatix {
	public class CmdInterpreterNode {
		/// <summary>
		/// Children are kept in insertion order, and both FindNode overloads return the earliest
		/// match, so this order decides which child wins when several qualify.
		/// </summary>
		public List<CmdInterpreterNode> next;			
		public CmdInterpreterValue value;
		/// <summary>
		/// Both fields start non-null, so Insert and FindNode can run on a new node without checks.
		/// </summary>
		public CmdInterpreterNode() {
			this.value		= new CmdInterpreterValue();			
			this.next       = new List<CmdInterpreterNode>();
		}
		/// <summary>
		/// Copies the value's fields into the long overload, so the stored child gets its own
		/// CmdInterpreterValue rather than val itself.
		/// </summary>
		public CmdInterpreterNode Insert(CmdInterpreterValue val) {
			return this.Insert(val.id, val.stateAllowed, val.stateNext, val.eventId, val.eventDataBitFirst, val.eventDataBitLast, val.valueAction, val.value2Set, val.valueFactor);
		}
		public CmdInterpreterNode Insert(BRALATIX_ID parId, BRALATIX_State parStateAllowed, BRALATIX_State parStateNext, BRALATIX_EventId parEventId, int parEventDataBitFirst, int parEventDataBitLast,
            BRALATIX_ValueAction parValueAction, int parValue2Set, double parValueFactor) {
            CmdInterpreterNode result = null;
			// Only id, states, event and bit range form the key. If a child already matches, its
			// action, value to set and factor stay as they were and the new ones are dropped.
			// Because allValues is false, Value children are skipped here, but the Variable and
			// VariableArrayPtr family rules still apply.
			result = this.FindNode(parId, parStateAllowed, parStateNext, parEventId, parEventDataBitFirst, parEventDataBitLast, false);
			if(result == null) {
				result = new CmdInterpreterNode();
                result.value.Set(parId, parStateAllowed, parStateNext, parEventId, parEventDataBitFirst, parEventDataBitLast, parValueAction, parValue2Set, parValueFactor);
                this.next.Add(result);
			}
			return result;
		}
		public void DumpValue(String outTxt) {
		}
		public CmdInterpreterNode FindNode(BRALATIX_ID parId, BRALATIX_State parStateAllowed, BRALATIX_State parStateNext, BRALATIX_EventId parEventId, int parEventDataBitFirst, int parEventDataBitLast, bool allValues) {
            CmdInterpreterNode result = null;
			for(int indexNextNode = 0; indexNextNode < this.next.Count && result == null; indexNextNode++) {
                if(this.next[indexNextNode].value.id == parId && this.next[indexNextNode].value.stateAllowed == parStateAllowed && this.next[indexNextNode].value.stateNext == parStateNext && 
                    this.next[indexNextNode].value.eventId == parEventId && this.next[indexNextNode].value.eventDataBitFirst == parEventDataBitFirst && this.next[indexNextNode].value.eventDataBitLast == parEventDataBitLast) {
					result = this.next[indexNextNode];
                } else if(allValues && this.next[indexNextNode].value.id == BRALATIX_ID.Value && this.next[indexNextNode].value.eventDataBitFirst == parEventDataBitFirst && this.next[indexNextNode].value.eventDataBitLast == parEventDataBitLast &&
                    (int)parId >= 2000 && (int)parId <= 3999) {
                    // With allValues set, a generic Value child with the same bit range accepts
                    // any id numbered 2000 to 3999. For example, parId 2500 with bits 0..7 matches
                    // a Value child holding 0..7, whatever its states or event.
                    result = this.next[indexNextNode];
                } else if(this.next[indexNextNode].value.id == BRALATIX_ID.Variable && this.next[indexNextNode].value.eventDataBitFirst == parEventDataBitFirst && this.next[indexNextNode].value.eventDataBitLast == parEventDataBitLast &&
                    (parId == BRALATIX_ID.Variable_Persistent || parId == BRALATIX_ID.Variable_PersistentArray || parId == BRALATIX_ID.Variable_Global || parId == BRALATIX_ID.Variable_GlobalArray || parId == BRALATIX_ID.Template_Variable || parId == BRALATIX_ID.Template_VariableArray || parId == BRALATIX_ID.Variable_Local || parId == BRALATIX_ID.Variable_LocalArray)) {
                    // A generic Variable child stands for the persistent, global, template and
                    // local variable ids and their array forms. It is matched on bit range only,
                    // whether or not allValues is set.
                    result = this.next[indexNextNode];
                } else if(this.next[indexNextNode].value.id == BRALATIX_ID.VariableArrayPtr && this.next[indexNextNode].value.eventDataBitFirst == parEventDataBitFirst && this.next[indexNextNode].value.eventDataBitLast == parEventDataBitLast) {
                    // Array pointer ids of the four kinds match a VariableArrayPtr child with the
                    // same bit range. Any other id leaves result null, and the loop moves on.
                    switch (parId) {
                        case BRALATIX_ID.Variable_GlobalArrayPtr:
                        case BRALATIX_ID.Variable_LocalArrayPtr:
                        case BRALATIX_ID.Variable_PersistentArrayPtr:
                        case BRALATIX_ID.Template_VariableArrayPtr:
                            result = this.next[indexNextNode];
                            break;
                        default:
                            break;
                    }
                    
                }
            }
			return result;
		}
		/// <summary>
		/// Returns the index of the first child, from startIndex on, that matches by id or family
		/// rule, or -1 if none does; states, event and bit range are ignored. Calling again with
		/// the previous result plus one steps through later matches.
		/// </summary>
		public int FindNode(BRALATIX_ID parId, int startIndex, bool allValues) {
			int result = -1;
			for(int indexNextNode = startIndex; indexNextNode < this.next.Count && result == -1; indexNextNode++) {
                if(this.next[indexNextNode].value.id == parId) {
					result = indexNextNode;
                } else if(allValues && this.next[indexNextNode].value.id == BRALATIX_ID.Value && (int)parId >= 2000 && (int)parId <= 3999) {
					result = indexNextNode;
                } else if(this.next[indexNextNode].value.id == BRALATIX_ID.Variable && (parId == BRALATIX_ID.Variable_Global || parId == BRALATIX_ID.Variable_GlobalArray || parId == BRALATIX_ID.Variable_Persistent ||
                    parId == BRALATIX_ID.Variable_PersistentArray || parId == BRALATIX_ID.Template_Variable || parId == BRALATIX_ID.Template_VariableArray || parId == BRALATIX_ID.Variable_Local || parId == BRALATIX_ID.Variable_LocalArray)) {
					result = indexNextNode;
                } else if(this.next[indexNextNode].value.id == BRALATIX_ID.VariableArrayPtr) {
                    switch (parId) {
                        case BRALATIX_ID.Variable_GlobalArrayPtr:
                        case BRALATIX_ID.Variable_PersistentArrayPtr:
                        case BRALATIX_ID.Variable_LocalArrayPtr:
                        case BRALATIX_ID.Template_VariableArrayPtr:
                            result = indexNextNode;
                            break;
                        default:
                            break;
                    }
                    
                }
            }
			return result;
		}                                                                   
		/// <summary>
		/// Sets only the key fields of this node's value and resets action to None, value to set to
		/// 0 and factor to 1.
		/// </summary>
		public void Set(BRALATIX_ID parId, BRALATIX_State parStateAllowed, BRALATIX_State parStateNext, BRALATIX_EventId parEventId, int parEventDataBitFirst, int parEventDataBitLast) {
            this.value.Set(parId, parStateAllowed, parStateNext, parEventId, parEventDataBitFirst, parEventDataBitLast, BRALATIX_ValueAction.None, 0, 1);
        }
		public void SetId(BRALATIX_ID parId, BRALATIX_EventId parEventId) {
			this.value.SetId(parId, parEventId);
        }
		public void SetData(BRALATIX_ID parId, int parEventDataBitFirst, int parEventDataBitLast) {
            this.value.SetData(parId, parEventDataBitFirst, parEventDataBitLast, -1);
        }
	}
}
