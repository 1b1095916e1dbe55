/*
 * Pairs each timestamp format code with a display label and offers one shared bindable list of all
 * of them, suitable as the data source of a selection control.
 */
using System.ComponentModel;

namespace galsaren
{
  class TimeStampType
  {
    eTimeStampType _tsType;
    string _label;

    #region TimeStampTypes Enumeration

    private static BindingList<TimeStampType> types;
    /// <summary>
    /// Builds the list on the first call and returns that same instance afterwards, so edits made
    /// by any caller are seen by every later caller. The format patterns in the labels are display
    /// text only.
    /// </summary>
    public static BindingList<TimeStampType> TimeStampTypes()
    {
      if (types != null)
      {
        return types;
      }

      types = new BindingList<TimeStampType>();
      types.Add(new TimeStampType(eTimeStampType.None, "None"));

      types.Add(new TimeStampType(eTimeStampType.RelativeToStart,
                  "Seconds from Start (ss.ffffff)"));

      types.Add(new TimeStampType(eTimeStampType.TimeOfDay, "Time of Day (HH:mm:ss.fff)"));

      types.Add(new TimeStampType(eTimeStampType.DateAndTime, "Date and Time-US (MM/dd/yyyy HH:mm:ss.fff)"));

      types.Add(new TimeStampType(eTimeStampType.SortableDateAndTime,
                  "Date and Time (yyyy-MM-dd HH:mm:ss.fff)"));
      return types;
    }
    #endregion //TimeStampType Enumeration

    #region Constructors
    public TimeStampType(eTimeStampType tst, string n)
    {
      _tsType = tst;
      _label = n;
    }
    #endregion

    public string Name
    {
      get { return (_label); }
      set { _label = value; }
    }

    public eTimeStampType Code
    {
      get { return (_tsType); }
      set { _tsType = value; }
    }
  }
}
