/*
 * Holds the data a configuration generator works with: plain records for switches and named
 * events, plus a registry that groups action mappings by their Usedballasts key to find
 * conflicting use. Callers Add mappings into the registry, then Calculate marks each group whose
 * conditions clash, and isValid reports the first marked group as text. Clear empties the registry
 * for a new run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Professional
{
  public class configGeneratorSwitchInfo
  {
    public string varName = string.Empty;
    public int bitMask;
    public int bitMaskFull;
    public ActionMapping am;
    public ConditionItem ci;
  }
  public class configGeneratorEntry
  {
    public string name = string.Empty;
    public string evnt = string.Empty;
    public string restart = string.Empty;
    public string comment1 = string.Empty;
    public Unit couplerEntry;
    public int actionIndex = -1;
    public bool isTemplate = false;
    /// <summary>
    /// Returns the entry to its initial state so one instance can be reused; comment1 is left as it
    /// was.
    /// </summary>
    public void Reset()
    {
      restart = string.Empty;
      name = string.Empty;
      evnt = string.Empty;
      couplerEntry = null;
      actionIndex = -1;
      isTemplate = false;
    }
    /// <summary>
    /// Only name and evnt are checked; the other fields do not affect validity.
    /// </summary>
    public bool isValid()
    {
      return ( name.Length > 0 && evnt.Length > 0 );
    }
  }
  public class ConfigGeneratorStateInfo
  {
    public Dictionary<Usedballasts, configGeneratorStateInfoEntry> UsedLst
    {
      get
      {
        return usedLst;
      }
    }
    Dictionary<Usedballasts, configGeneratorStateInfoEntry> usedLst = new Dictionary<Usedballasts, configGeneratorStateInfoEntry>();
    public ConfigGeneratorStateInfo()
    {

    }
    /// <summary>
    /// Returns null for an unknown key instead of throwing.
    /// </summary>
    public configGeneratorStateInfoEntry Get(Usedballasts parUb)
    {
      configGeneratorStateInfoEntry ret = null;
      if (usedLst.ContainsKey(parUb))
      {
        ret = usedLst[parUb];
      }
      return ret;
    }
    /// <summary>
    /// The first Add for a key fixes the group's type; later calls append to amList, even repeats
    /// of the same mapping. Any exception, such as from a null parAm, is swallowed and the registry
    /// is left as it was at that point.
    /// </summary>
    public void Add(ActionMapping parAm, DataType parType)
    {
      try
      {
        if (usedLst.ContainsKey(parAm.ub) == false)
        {
          usedLst.Add(parAm.ub, new configGeneratorStateInfoEntry(parType));
        }
        usedLst[parAm.ub].amList.Add(parAm);
      }
      catch
      { }
    }
    /// <summary>
    /// Unlike the overload above, this one skips a mapping already in the list, and parUnit is
    /// stored as the timer only when the key is first created.
    /// </summary>
    public void Add(ActionMapping parAm, DataType parType, Unit parUnit)
    {
      try
      {
        if (usedLst.ContainsKey(parAm.ub) == false)
        {
          usedLst.Add(parAm.ub, new configGeneratorStateInfoEntry(parType, parUnit));
        }
        if (usedLst[parAm.ub].amList.Contains(parAm) == false)
        {
          usedLst[parAm.ub].amList.Add(parAm);
        }
      }
      catch
      { }
    }
    public void Clear()
    {
      try
      {
        usedLst.Clear();
      }
      catch
      { }
    }

    /// <summary>
    /// Meaningful only after Calculate, since every group starts as unique. Returns empty when no
    /// group is marked; otherwise it describes only the first marked group in dictionary order,
    /// e.g. mappings A and B give "A, B".
    /// </summary>
    public string isValid()
    {
      string ret = string.Empty;

      //make list with non unique-usage
      foreach (KeyValuePair<Usedballasts, configGeneratorStateInfoEntry> pair in usedLst)
      {
        if (pair.Value.uniqueUsage == false)
        {
          if (pair.Value.type == DataType.Timer)
          {
            ret = pair.Value.timer.Name;
            ret += " - ";
          }
          foreach (var item in pair.Value.amList)
          {
            if (ret.Length > 0)
            {
              ret += ", ";
            }
            ret += item.Name;
          }
          break;
        }
      }
      return ret;
    }
    /// <summary>
    /// A group stays unique only if every mapping has a non-null, valid cond and each pair passes
    /// isSame(..., false) but fails isSame(..., true). Groups with one mapping are never marked.
    /// Calculate never sets a flag back to true, so a marked group stays marked until Clear.
    /// </summary>
    public void Calculate()
    {
      try
      {
        foreach (KeyValuePair<Usedballasts, configGeneratorStateInfoEntry> pair in usedLst)
        {
          if (pair.Value.amList.Count > 1)
          {
            for (int item = 0; item < pair.Value.amList.Count - 1 && pair.Value.uniqueUsage; item++)
            {
              if ((pair.Value.amList[item].cond != null) && (pair.Value.amList[item].cond.isValid()))
              {
                for (int nextItem = item + 1; nextItem < pair.Value.amList.Count && pair.Value.uniqueUsage; nextItem++)
                {
                  if ((pair.Value.amList[nextItem].cond != null) && (pair.Value.amList[nextItem].cond.isValid()))
                  {
                    if ((pair.Value.amList[item].cond.isSame(pair.Value.amList[nextItem].cond, false) == false) || pair.Value.amList[item].cond.isSame(pair.Value.amList[nextItem].cond, true))
                    {
                      pair.Value.uniqueUsage = false;
                    }
                  }
                  else
                  {
                    pair.Value.uniqueUsage = false;
                  }
                }
              }
              else
              {
                pair.Value.uniqueUsage = false;
              }
            }
          }
        }
      }
      catch
      { }
    }
  }

  public class configGeneratorStateInfoEntry
  {
    public List<ActionMapping> amList;
    public Unit timer;
    /// <summary>
    /// Starts true; only Calculate sets it to false.
    /// </summary>
    public bool uniqueUsage = true;
    public DataType type = DataType.None;
    public configGeneratorStateInfoEntry(DataType parType)
    {
      Init(parType, null);
    }
    public configGeneratorStateInfoEntry(DataType parType, Unit parUnit)
    {
      Init(parType, parUnit);
    }

    private void Init(DataType parType, Unit parUnit)
    {
      amList = new List<ActionMapping>();
      type = parType;
      timer = parUnit;
    }
  }
}
