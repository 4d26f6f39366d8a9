using System;
using System.Collections;
using System.ComponentModel;
using System.Management;

  /// <summary>
  /// Represents an instance of a WMI class
  /// </summary>
  public sealed class WmiInstance : System.ComponentModel.Component
  {
    private WmiPropertyValues systemProperties;
    private ManagementObject PrivateLateBoundObject;
    private bool AutoCommitProp;
    private ManagementBaseObject embeddedObj;
    /// <summary>
    /// curObj is whichever of PrivateLateBoundObject or embeddedObj the constructor set. Every
    /// property getter reads through it.
    /// </summary>
    private ManagementBaseObject curObj;
    private bool isEmbedded;
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    public WmiInstance() {
      InitializeObject(null, null, null);
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='keyLocalName'>KeyLocalName</param>
    public WmiInstance(string keyLocalName)
    {
        // keyLocalName is inserted as given between two copies of the same string-table fragment,
        // with no escaping.
        InitializeObject(null, new ManagementPath(ConstructPath(keyLocalName)), null);
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='mgmtScope'>ManagementScope</param>
    /// <param name='keyLocalName'>KeyLocalName</param>
    public WmiInstance(System.Management.ManagementScope mgmtScope, string keyLocalName)
    {
        InitializeObject(mgmtScope, new ManagementPath(ConstructPath(keyLocalName)), null);
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='path'>Path</param>
    /// <param name='getOptions'>GetOptions</param>
    public WmiInstance(System.Management.ManagementPath path, System.Management.ObjectGetOptions getOptions)
    {
        InitializeObject(null, path, getOptions);
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='mgmtScope'>ManagementScope</param>
    /// <param name='path'>Path</param>
    public WmiInstance(System.Management.ManagementScope mgmtScope, System.Management.ManagementPath path)
    {
        InitializeObject(mgmtScope, path, null);
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='path'>ManagementPath</param>
    public WmiInstance(System.Management.ManagementPath path)
    {
        InitializeObject(null, path, null);
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='mgmtScope'>ManagementScope</param>
    /// <param name='path'>ManagementPath</param>
    /// <param name='getOptions'>ObjectGetOptions</param>
    public WmiInstance(System.Management.ManagementScope mgmtScope, System.Management.ManagementPath path, System.Management.ObjectGetOptions getOptions)
    {
        InitializeObject(mgmtScope, path, getOptions);
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='theObject'>ManagementObject</param>
    public WmiInstance(System.Management.ManagementObject theObject)
    {
        InitializeObject();
        // A ManagementObject is a bound instance, so scope, path, Save, Delete and the Invoke
        // methods act on it.
        if (CheckIfProperClass(theObject))
        {
            PrivateLateBoundObject = theObject;
            systemProperties = new WmiPropertyValues(PrivateLateBoundObject);
            curObj = PrivateLateBoundObject;
        }
        else
            throw new ArgumentException(StringTable.bf(83177393));
    }
    /// <summary>
    /// <para>Initializes a new instance of the <see cref='WmiInstance'/> class.</para>
    /// </summary>
    /// <param name='theObject'>ManagementBaseObject</param>
    public WmiInstance(System.Management.ManagementBaseObject theObject)
    {
        // Chosen only when the argument's static type is ManagementBaseObject; a ManagementObject
        // binds to the overload above. PrivateLateBoundObject stays null here, so the scope and
        // path getters return null, SetScope, SetPath and Save do nothing, and the Invoke methods
        // return 0 without calling WMI.
        InitializeObject();
        if (CheckIfProperClass(theObject))
        {
            embeddedObj = theObject;
            systemProperties = new WmiPropertyValues(theObject);
            curObj = embeddedObj;
            isEmbedded = true;
        }
        else
            throw new ArgumentException(StringTable.bf(83177393));
    }

    private static string CreatedWmiNamespace = StringTable.bf(83177285);
    private static string CreatedClassName = StringTable.bf(83177330);
    /// <summary>
    /// Shared by every caller in the process. Once set, FindInstances and CreateNewInstance use it
    /// whenever no scope is passed, and CreateProcess always uses it.
    /// </summary>
    private static System.Management.ManagementScope statMgmtScope = null;

    /// <summary>
    /// <para>Returns the WMI namespace of the class.</para>
    /// </summary>
    public string GetNamespace()
    {
        // A fixed value from the string table; it does not follow SetScope or the scope of the
        // wrapped object.
        return StringTable.bf(83177285);
    }

    /// <summary>
    /// <para>Returns the WMI class name for the WMI class</para>
    /// </summary>
    public string GetClassName()
    {
        // While curObj is unset, during construction, the result is CreatedClassName. Afterwards
        // it is the class read from the current object, falling back when that is null or empty.
        string pth = CreatedClassName;
        if (this.curObj != null)
            if (this.curObj.ClassPath != null)
            {
                pth = (string)this.curObj[StringTable.bf(83176558)];
                if (pth == null || pth == string.Empty)
                    pth = CreatedClassName;
            }
        return pth;
    }

    /// <summary>
    /// <para>Returns the system properties of the object.</para>
    /// </summary>
    public WmiPropertyValues GetSystemProperties()
    {
        return systemProperties;
    }

    /// <summary>
    /// <para>The containing Management object.</para>
    /// </summary>
    public ManagementBaseObject GetBaseObject()
    {
        return curObj;
    }

    /// <summary>
    /// <para>Returns the management scope.</para>
    /// </summary>
    public System.Management.ManagementScope GetScope()
    {
        // Embedded objects have no scope, so callers must handle null.
        if(isEmbedded == false)
            return PrivateLateBoundObject.Scope;
        else
        {
            return null;
        }
    }

    /// <summary>
    /// <para>Sets the management scope.</para>
    /// </summary>
    public void SetScope(System.Management.ManagementScope value)
    {
        if(isEmbedded == false)
            PrivateLateBoundObject.Scope = value;
    }

    /// <summary>
    /// <para>Returns the Autocommit flag.</para>
    /// </summary>
    public bool GetIsNewInstance()
    {
        // Starts true for every instance, because InitializeObject sets it.
        return AutoCommitProp;
    }

    /// <summary>
    /// <para>Sets the Autocommit flag.</para>
    /// </summary>
    public void SetIsNewInstance(bool value)
    {
        AutoCommitProp = value;
    }

    /// <summary>
    /// <para>Returns the path.</para>
    /// </summary>
    public System.Management.ManagementPath GetPath()
    {
        if(isEmbedded == false)
            return PrivateLateBoundObject.Path;
        else
        {
            return null;
        }
    }

    /// <summary>
    /// <para>Sets the path.</para>
    /// </summary>
    public void SetPath(System.Management.ManagementPath value)
    {
        if(isEmbedded == false)
            {
                // A path of another class is rejected before it is assigned, so the bound object
                // never points at a foreign class. On an embedded instance the call is ignored.
                if(CheckIfProperClass(null, value, null) != true)
                    throw new ArgumentException(StringTable.bf(83177393));
                PrivateLateBoundObject.Path = value;
            }
    }

    /// <summary>
    /// <para> Static scope which is used by the static methods.</para>
    /// </summary>
    public static System.Management.ManagementScope GetDefaultScope()
    {
        return statMgmtScope;
    }

    /// <summary>
    /// <para> Sets the static scope which is used by the static methods.</para>
    /// </summary>
    public static void SetDefaultScope(System.Management.ManagementScope value)
    {
        statMgmtScope = value;
    }

    public bool HasNoId()
    {
       if((null == curObj[StringTable.bf(83178381)]))
       {
           return true;
       }
       return false;
    }

    public uint GetId()
    {
       // An absent value reads as 0, which cannot be told apart from a stored 0; HasNoId makes the
       // distinction. The enabled flag, process id and size follow the same pattern.
       if((null == curObj[StringTable.bf(83178381)]))
       {
           return System.Convert.ToUInt32(0);
       }
       // Unboxing needs the stored value to be exactly a uint; any other numeric type throws
       // InvalidCastException.
       return ((uint)(curObj[StringTable.bf(83178381)]));
    }

    public bool HasNoEnabledFlag()
    {
       if((null == curObj[StringTable.bf(83177312)]))
       {
           return true;
       }
       return false;
    }

    public bool GetEnabledFlag()
    {
       if((null == curObj[StringTable.bf(83177312)]))
       {
           return System.Convert.ToBoolean(0);
       }
       return ((bool)(curObj[StringTable.bf(83177312)]));
    }

    public string GetCaption()
    {
       // Returns null when the property is absent; no default is substituted.
       return ((string)(curObj[StringTable.bf(83177247)]));
    }

    public string GetName()
    {
       return ((string)(curObj[StringTable.bf(83177217)]));
    }

    public bool HasNoInstallDate()
    {
       if((null == curObj[StringTable.bf(83177279)]))
       {
           return true;
       }
       return false;
    }

    public System.DateTime GetInstallDate()
    {
       if((null != curObj[StringTable.bf(83177279)]))
       {
           // An absent date reads as DateTime.MinValue, and a present but malformed one throws
           // ArgumentOutOfRangeException from ToDateTime.
           return ToDateTime((string)(curObj[StringTable.bf(83177279)]));
       }
       return System.DateTime.MinValue;
    }

    public bool HasNoProcessId()
    {
       if((null == curObj[StringTable.bf(83177261)]))
       {
           return true;
       }
       return false;
    }

    public uint GetProcessId()
    {
       if((null == curObj[StringTable.bf(83177261)]))
       {
           return System.Convert.ToUInt32(0);
       }
       return ((uint)(curObj[StringTable.bf(83177261)]));
    }

    public string GetStatus()
    {
       return ((string)(curObj[StringTable.bf(83177158)]));
    }

    public string GetSerialNumber()
    {
       return ((string)(curObj[StringTable.bf(83177165)]));
    }

    public string GetVersion()
    {
       return ((string)(curObj[StringTable.bf(83177200)]));
    }

    public bool HasNoSize()
    {
       if((null == curObj[StringTable.bf(83177189)]))
       {
           return true;
       }
       return false;
    }

    public uint GetSize()
    {
       if((null == curObj[StringTable.bf(83177189)]))
       {
           return System.Convert.ToUInt32(0);
       }
       return ((uint)(curObj[StringTable.bf(83177189)]));
    }

    // Makses sure an object returned from Get has the right path.
    private bool CheckIfProperClass(System.Management.ManagementScope mgmtScope, System.Management.ManagementPath path, System.Management.ObjectGetOptions OptionsParam)
    { 
      // A path whose class name matches is accepted without contacting WMI. Otherwise a
      // ManagementObject is built and its properties read, which fetches it, so a derived-class
      // path costs a round trip and fails if the object cannot be retrieved.
      if (((path != null) 
                  && (string.Compare(path.ClassName, this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0)))
        return true;
      else
      {
        return CheckIfProperClass(new ManagementObject(mgmtScope, path, OptionsParam));
      }
    }

    // Makses sure the object has the right path.
    private bool CheckIfProperClass(System.Management.ManagementBaseObject theObj)
    {
      if (((theObj != null) 
                  && (string.Compare(((string)(theObj[StringTable.bf(83176558)])), this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0)))
        return true;
      else
      {
        // Falls back to the ancestor list so an instance of a derived class is accepted. Names
        // compare case-insensitively with the invariant culture.
        System.Array parentClasses = ((System.Array)(theObj[StringTable.bf(83177414)]));
        if ((parentClasses != null))
        {
          int count = 0;
          for (count = 0; (count < parentClasses.Length); count = (count + 1))
          {
            if ((string.Compare(((string)(parentClasses.GetValue(count))), this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0))
              return true;
          }
        }
        return false;
      }
    }

    // Converts a given datetime in DMTF format to System.DateTime object.
    private static System.DateTime ToDateTime(string dmtfDate)
    {
      System.DateTime retVal = new System.DateTime();
      int year;
      int  month;
      int  day;
      int  hour;
      int  minute;
      int  second;
      long ticks;
      string dmtf;
      System.DateTime tempDateTime;
      System.DateTime minDate = System.DateTime.MinValue;
      year = minDate.Year;
      month = minDate.Month;
      day = minDate.Day;
      hour = minDate.Hour;
      minute = minDate.Minute;
      second = minDate.Second;
      ticks = 0;
      dmtf = dmtfDate;
      tempDateTime = System.DateTime.MinValue;
      string datetime = string.Empty;
      if (null == dmtf)
      {
        throw new System.ArgumentOutOfRangeException();
      }
      if (dmtf.Length == 0)
      {
        throw new System.ArgumentOutOfRangeException();
      }
      // DMTF datetime is fixed-width, 25 chars: yyyymmddHHMMSS.ffffff, then a sign and three
      // offset digits in minutes. Every field below is cut by position, so any other length is
      // refused before parsing.
      if (dmtf.Length != 25)
      {
        throw new System.ArgumentOutOfRangeException();
      }
      try
      {
        // A field equal to the placeholder text from the string table is skipped and keeps the
        // DateTime.MinValue component (year 1, month 1, day 1, 00:00:00), so a partly wildcarded
        // value still builds a valid date.
        datetime = dmtf.Substring(0, 4);
        if ((StringTable.bf(83177192) != datetime))
        {
          year = int.Parse(datetime);
        }
        datetime = dmtf.Substring(4, 2);
        if ((StringTable.bf(83177119) != datetime))
        {
          month = int.Parse(datetime);
        }
        datetime = dmtf.Substring(6, 2);
        if ((StringTable.bf(83177119) != datetime))
        {
          day = int.Parse(datetime);
        }
        datetime = dmtf.Substring(8, 2);
        if ((StringTable.bf(83177119) != datetime))
        {
          hour = int.Parse(datetime);
        }
        datetime = dmtf.Substring(10, 2);
        if ((StringTable.bf(83177119) != datetime))
        {
          minute = int.Parse(datetime);
        }
        datetime = dmtf.Substring(12, 2);
        if ((StringTable.bf(83177119) != datetime))
        {
          second = int.Parse(datetime);
        }
        datetime = dmtf.Substring(15, 6);
        if ((StringTable.bf(83177092) != datetime))
        {
          // The field holds microseconds, and TicksPerMillisecond / 1000 is 10 ticks each. For
          // 250000 that gives 2,500,000 ticks, a quarter of a second.
          ticks = (long.Parse(datetime) * ((long)((System.TimeSpan.TicksPerMillisecond / 1000))));
        }
        // int.Parse accepts a sign, so a field such as "-1" parses and has to be refused here.
        // This exception and any parse failure are rewrapped by the catch below as
        // ArgumentOutOfRangeException carrying the original message.
        if (((((((((year < 0) 
                    || (month < 0)) 
                    || (day < 0)) 
                    || (hour < 0)) 
                    || (minute < 0)) 
                    || (minute < 0)) 
                    || (second < 0)) 
                    || (ticks < 0)))
        {
          throw new System.ArgumentOutOfRangeException();
        }
      }
      catch (System.Exception e)
      {
        throw new System.ArgumentOutOfRangeException(null, e.Message);
      }
      // This runs outside the try, so a month of 13 or a day of 32 throws DateTime's own
      // ArgumentOutOfRangeException rather than the rewrapped one.
      tempDateTime = new System.DateTime(year, month, day, hour, minute, second, 0);
      tempDateTime = tempDateTime.AddTicks(ticks);
      // The local offset is taken at the parsed moment as if it were local time, so the
      // daylight-saving rule in force at that moment applies.
      System.TimeSpan tickOffset = System.TimeZone.CurrentTimeZone.GetUtcOffset(tempDateTime);
      int UTCOffset = 0;
      int OffsetToBeAdjusted = 0;
      long OffsetMins = System.Convert.ToInt64((tickOffset.Ticks / System.TimeSpan.TicksPerMinute));
      datetime = dmtf.Substring(22, 3);
      if ((datetime != StringTable.bf(83177092)))
      {
        // Four characters from index 21 include the sign, so "-300" parses to -300 minutes.
        datetime = dmtf.Substring(21, 4);
        try
        {
          UTCOffset = int.Parse(datetime);
        }
        catch (System.Exception e)
        {
          throw new System.ArgumentOutOfRangeException(null, e.Message);
        }
        // Shifts from the offset in the string to the local one. With a local offset of +120 and a
        // string offset of -300, 420 minutes are added, so the result is local time, not UTC.
        OffsetToBeAdjusted = (int)((OffsetMins - UTCOffset));
        tempDateTime = tempDateTime.AddMinutes(OffsetToBeAdjusted);
      }
      retVal = tempDateTime;
      return retVal;
    }                

    /// <summary>
    /// <para>Saves changed properties to system.</para>
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public void Save()
    {
      if ((isEmbedded == false))
        PrivateLateBoundObject.Put();
    }
    /// <summary>
    /// <para>Saves changed properties to system.</para>
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public void Save(System.Management.PutOptions options)
    {
      if ((isEmbedded == false))
        PrivateLateBoundObject.Put(options);
    }

    /// <summary>
    /// Every constructor starts from these flags: auto-commit on and not embedded.
    /// </summary>
    private void InitializeObject()
    {
      AutoCommitProp = true;
      isEmbedded = false;
    }

    //Constructs the object path
    private static string ConstructPath(string keyLocalName)
    {
      string strPath = StringTable.bf(83177044) + StringTable.bf(83177033) + StringTable.bf(83177082);
            strPath = strPath + keyLocalName + StringTable.bf(83177082);
      return strPath;
    }

    /// <summary>
    /// Shared by the path-based constructors. The class check runs before the object is created,
    /// and a null path skips it and leaves an unbound object.
    /// </summary>
    private void InitializeObject(System.Management.ManagementScope mgmtScope, System.Management.ManagementPath path, System.Management.ObjectGetOptions getOptions)
    {
      InitializeObject();
      if ((path != null))
      {
        if ((CheckIfProperClass(mgmtScope, path, getOptions) != true))
          throw new ArgumentException(StringTable.bf(83177393));
      }
      PrivateLateBoundObject = new ManagementObject(mgmtScope, path, getOptions);
      systemProperties = new WmiPropertyValues(PrivateLateBoundObject);
      curObj = PrivateLateBoundObject;
    }

    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    public static WmiObjectCollection FindInstances()
    {
      return FindInstances((System.Management.ManagementScope)null, null, null);
    }
    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    /// <param name='condition'>string</param>
    public static WmiObjectCollection FindInstances(string condition)
    {
      return FindInstances((System.Management.ManagementScope)null, condition, null);
    }
    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    /// <param name='selectedProperties'>string[]</param>
    public static WmiObjectCollection FindInstances(string[] selectedProperties)
    {
        return FindInstances(null, null, selectedProperties);
    }
    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    /// <param name='condition'>string</param>
    /// <param name='selectedProperties'>string[]</param>
    public static WmiObjectCollection FindInstances(string condition, string[] selectedProperties)
    {
        return FindInstances(null, condition, selectedProperties);
    }
    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    /// <param name='mgmtScope'>ManagementScope</param>
    /// <param name='enumOptions'>EnumerationOptions</param>
    public static WmiObjectCollection FindInstances(System.Management.ManagementScope mgmtScope, System.Management.EnumerationOptions enumOptions)
    {
        // Scope precedence is the argument, then the default scope, then a new scope on the
        // namespace from the string table. The overload below repeats the same order.
        if (mgmtScope == null)
        {
            if (statMgmtScope == null)
            {
                mgmtScope = new System.Management.ManagementScope();
                mgmtScope.Path.NamespacePath = StringTable.bf(83177058);
            }
            else
                mgmtScope = statMgmtScope;
        }
        System.Management.ManagementPath pathObj = new System.Management.ManagementPath();
        pathObj.ClassName = StringTable.bf(83177330);
        pathObj.NamespacePath = StringTable.bf(83177058);
        ManagementClass clsObject = new ManagementClass(mgmtScope, pathObj, null);
        if (enumOptions == null)
        {
            enumOptions = new System.Management.EnumerationOptions();
            // EnsureLocatable makes the returned objects carry their path, which Save, Delete and
            // the Invoke methods on the wrappers need. Options passed in by the caller are used
            // unchanged.
            enumOptions.EnsureLocatable = true;
        }
        return new WmiObjectCollection(clsObject.GetInstances(enumOptions));
    }
    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    /// <param name='mgmtScope'>ManagementScope</param>
    /// <param name='condition'>string</param>
    public static WmiObjectCollection FindInstances(System.Management.ManagementScope mgmtScope, string condition)
    {
      return FindInstances(mgmtScope, condition, null);
    }
    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    /// <param name='mgmtScope'>ManagementScope</param>
    /// <param name='selectedProperties'>string[]</param>
    public static WmiObjectCollection FindInstances(System.Management.ManagementScope mgmtScope, string[] selectedProperties)
    {
      return FindInstances(mgmtScope, null, selectedProperties);
    }
    /// <summary>
    /// <para>Returns a collection containing the WMI class instances</para>
    /// </summary>
    /// <param name='mgmtScope'>ManagementScope</param>
    /// <param name='condition'>string</param>
    /// <param name='selectedProperties'>string[]</param>
    public static WmiObjectCollection FindInstances(System.Management.ManagementScope mgmtScope, string condition, string[] selectedProperties)
    {
        if (mgmtScope == null)
        {
            if (statMgmtScope == null)
            {
                mgmtScope = new System.Management.ManagementScope();
                mgmtScope.Path.NamespacePath = StringTable.bf(83177058);
            }
            else
                mgmtScope = statMgmtScope;
        }
        // A null condition leaves out the WHERE clause, and a null selectedProperties selects
        // every property. The condition text goes into the query as given.
        ManagementObjectSearcher ObjectSearcher = new ManagementObjectSearcher(mgmtScope, new SelectQuery(StringTable.bf(83177330), condition, selectedProperties));
        System.Management.EnumerationOptions enumOptions = new System.Management.EnumerationOptions();
        enumOptions.EnsureLocatable = true;
        ObjectSearcher.Options = enumOptions;
        return new WmiObjectCollection(ObjectSearcher.Get());
    }
    /// <summary>
    /// <para>Creates a new instance of the WMI class</para>
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public static WmiInstance CreateNewInstance()
    {
      ManagementScope mgmtScope = null;
      if (statMgmtScope == null) {
          mgmtScope = new ManagementScope();
          mgmtScope.Path.NamespacePath = CreatedWmiNamespace;
      }
      else
          mgmtScope = statMgmtScope;
      ManagementPath mgmtPath = new ManagementPath(CreatedClassName);
      ManagementClass tmpMgmtClass = new ManagementClass(mgmtScope, mgmtPath, null);
      // CreateInstance yields an unsaved ManagementObject, so the bound constructor runs. Nothing
      // exists in WMI until Save is called.
      return new WmiInstance(tmpMgmtClass.CreateInstance());
    }
    /// <summary>
    /// <para>Deletes the WMI object corresponding to the instance</para>
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public void Delete()
    {
      // Needs a bound instance; on an embedded one PrivateLateBoundObject is null.
      PrivateLateBoundObject.Delete();
    }

    /// <summary>
    /// <para>Invokes the static creation method of the WMI class.</para>
    /// </summary>
    public static uint CreateProcess(System.Management.ManagementBaseObject contextObject, string name, uint processId, string status, string argument, string serialNumber, uint size)
    {
        ManagementBaseObject inParams = null;
        ManagementPath tmpPath = new ManagementPath(CreatedClassName);
        // Uses statMgmtScope as it stands. Unlike FindInstances and CreateNewInstance, no fallback
        // scope is built when it is null.
        ManagementClass tmpMgmtClass = new ManagementClass(statMgmtScope, tmpPath, null);
        inParams = tmpMgmtClass.GetMethodParameters(StringTable.bf(83176979));
        inParams[StringTable.bf(83176964)] = ((System.Management.ManagementBaseObject)(contextObject));
        inParams[StringTable.bf(83177217)] = ((string)(name));
        inParams[StringTable.bf(83177261)] = ((uint)(processId));
        inParams[StringTable.bf(83177158)] = ((string)(status));
        inParams[StringTable.bf(83176969)] = ((string)(argument));
        inParams[StringTable.bf(83177165)] = ((string)(serialNumber));
        inParams[StringTable.bf(83177189)] = ((uint)(size));
        // Convert.ToUInt32 accepts whatever numeric type the method returns, unlike the unboxing
        // casts in the property getters.
        return System.Convert.ToUInt32(tmpMgmtClass.InvokeMethod(StringTable.bf(83176979), inParams, null).Properties[StringTable.bf(83177016)].Value);
    }

    /// <summary>
    /// <para>Invokes the start method of the instance.</para>
    /// </summary>
    public uint InvokeStart()
    {
      if ((isEmbedded == false))
      {
          return System.Convert.ToUInt32(PrivateLateBoundObject.InvokeMethod(StringTable.bf(83173846), null, null).Properties[StringTable.bf(83177016)].Value);
      }
      else
        return System.Convert.ToUInt32(0);
    }

    /// <summary>
    /// <para>Invokes the stop method of the instance.</para>
    /// </summary>
    public uint InvokeStop()
    {
      if ((isEmbedded == false))
      {
          return System.Convert.ToUInt32(PrivateLateBoundObject.InvokeMethod(StringTable.bf(83173851), null, null).Properties[StringTable.bf(83177016)].Value);
      }
      else
        return System.Convert.ToUInt32(0);
    }

    /// <summary>
    /// <para>Invokes a method of the instance with arguments.</para>
    /// </summary>
    public uint InvokeWithArgs(System.Management.ManagementBaseObject contextObject, string name, uint processId)
    {
      if ((isEmbedded == false))
      {
        ManagementBaseObject inParams = null;
        inParams = PrivateLateBoundObject.GetMethodParameters(StringTable.bf(83173879));
        inParams[StringTable.bf(83176964)] = ((System.Management.ManagementBaseObject)(contextObject));
        inParams[StringTable.bf(83177217)] = ((string)(name));
        inParams[StringTable.bf(83177261)] = ((uint)(processId));
        return System.Convert.ToUInt32(PrivateLateBoundObject.InvokeMethod(StringTable.bf(83173879), inParams, null).Properties[StringTable.bf(83177016)].Value);
      }
      else
        return System.Convert.ToUInt32(0);
    }

    /// <summary>
    /// <para>Represents a collection of WMI class instances</para>
    /// </summary>
    public sealed class WmiObjectCollection : System.Collections.ICollection
    {
        private ManagementObjectCollection privColObj;
        /// <summary>
        /// <para>The constructor of the <see cref='WmiObjectCollection'/> class.</para>
        /// </summary>
        /// <param name='objCollection'>ManagementObjectCollection</param>
        public WmiObjectCollection(ManagementObjectCollection objCollection)
        {
            privColObj = objCollection;
        }
        /// <summary>
        /// <para>Represents the count.</para>
        /// </summary>
        public int Count
        {
            get
            {
                return privColObj.Count;
            }
        }
        /// <summary>
        /// <para>Represents the IsSynchronized flag.</para>
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                return privColObj.IsSynchronized;
            }
        }
        /// <summary>
        /// <para>Represents the SyncRoot object.</para>
        /// </summary>
        public object SyncRoot
        {
            get
            {
                // Returns the wrapper itself, not the underlying collection's root.
                return this;
            }
        }
        /// <summary>
        /// <para>Copies objects to an array from the collection.</para>
        /// </summary>
        /// <param name='array'>Array</param>
        /// <param name='index'>int</param>
        public void CopyTo(System.Array array, int index)
        {
            // The raw objects are copied first and each slot is then replaced with a wrapper. The
            // array's element type must therefore accept both ManagementObject and WmiInstance,
            // such as object[] or Component[].
            privColObj.CopyTo(array, index);
            int nCtr;
            for (nCtr = index; nCtr < index + privColObj.Count; nCtr++)
                array.SetValue(new WmiInstance(((ManagementObject)(array.GetValue(nCtr)))), nCtr);
        }
        /// <summary>
        /// <para>Returns the enumerator for the collection.</para>
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new WmiObjectEnumerator(privColObj.GetEnumerator());
        }
        /// <summary>
        /// <para>Represents an enumerator of WMI class instances.</para>
        /// </summary>
        public sealed class WmiObjectEnumerator : System.Collections.IEnumerator
        {
            private ManagementObjectCollection.ManagementObjectEnumerator privObjEnum;
            public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objEnum)
            {
                privObjEnum = objEnum;
            }
            /// <summary>
            /// <para>Represents the current object.</para>
            /// </summary>
            public object Current
            {
                get
                {
                    // A new wrapper is built on every read, so two reads of Current give different
                    // objects over the same ManagementObject and reference comparison between them
                    // fails.
                    return new WmiInstance(((ManagementObject)(privObjEnum.Current)));
                }
            }
            /// <summary>
            /// <para>Moves to the next object.</para>
            /// </summary>
            public bool MoveNext()
            {
                return privObjEnum.MoveNext();
            }
            /// <summary>
            /// <para>Resets the enumerator.</para>
            /// </summary>
            public void Reset()
            {
                privObjEnum.Reset();
            }
        }
    }

    /// <summary>
    /// <para>Represents a TypeConverter object for the WMI values.</para>
    /// </summary>
    public sealed class WmiValueConverter : TypeConverter
    {
        private TypeConverter baseConverter;
        private Type baseType;
        /// <summary>
        /// <para>Initializes a new WmiValueConverter object.</para>
        /// </summary>
        /// <param name="innerType">Type</param>
        public WmiValueConverter(Type innerType)
        {
            this.baseConverter = TypeDescriptor.GetConverter(innerType);
            this.baseType = innerType;
        }
        /// <summary>
        /// <para>Returns a bool value indicating if the type converter CanConvertFrom.</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="srcType">Type</param>
        /// <returns></returns>
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type srcType)
        {
            return this.baseConverter.CanConvertFrom(context, srcType);
        }
        /// <summary>
        /// <para>Returns a bool value indicating if the type converter CanConvertTo.</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="destinationType">Type</param>
        /// <returns></returns>
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
        {
            return this.baseConverter.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// <para>Converts from the given value.</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">object</param>
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return this.baseConverter.ConvertFrom(context, culture, value);
        }
        /// <summary>
        /// <para>Creates an instance of the type that this <see cref="System.ComponentModel.TypeConverter"/> 
        /// is associated with.</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="dictionary">IDictionary</param>
        /// <returns></returns>
        public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary dictionary)
        {
            return this.baseConverter.CreateInstance(context, dictionary);
        }
        /// <summary>
        /// <para>Returns a bool value indicating if the type converter GetCreateInstanceSupported</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return this.baseConverter.GetCreateInstanceSupported(context);
        }
        /// <summary>
        /// <para>Returns the properties for this instance of a component using the attribute array as a filter.</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="value">object</param>
        /// <param name="attributeVar">Attribute[]</param>
        /// <returns></returns>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributeVar)
        {
            return this.baseConverter.GetProperties(context, value, attributeVar);
        }
        /// <summary>
        /// <para>Returns a bool value indicating if the type converter GetPropertiesSupported</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return this.baseConverter.GetPropertiesSupported(context);
        }
        /// <summary>
        /// <para>Returns the standard values of the type converter</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            return this.baseConverter.GetStandardValues(context);
        }
        /// <summary>
        /// <para>Returns a bool value indicating if the type converter GetStandardValuesExclusive</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return this.baseConverter.GetStandardValuesExclusive(context);
        }
        /// <summary>
        /// <para>Returns a bool value indicating if the type converter GetStandardValuesSupported</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return this.baseConverter.GetStandardValuesSupported(context);
        }
        /// <summary>
        /// <para>Converts to the specified type.</para>
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">object</param>
        /// <param name="destinationType">Type</param>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // For enum types, a value already of the requested type is returned as is. A null
            // whose property should not be serialized becomes the string-table text instead of
            // being converted.
            if (this.baseType.BaseType == typeof(System.Enum))
            {
                if (value != null && value.GetType() == destinationType)
                    return value;                 
                if ((null == value) && ((null != context) && (false == context.PropertyDescriptor.ShouldSerializeValue(context.Instance))))
                    return StringTable.bf(83177351);
                return this.baseConverter.ConvertTo(context, culture, value, destinationType);
            }
            // For bool, only a null value of a non-serialized property becomes empty text;
            // non-null values are still converted.
            if ((this.baseType == typeof(bool)) && (this.baseType.BaseType == typeof(System.ValueType)))
            {
                if ((null == value) && ((null != context) && (false == context.PropertyDescriptor.ShouldSerializeValue(context.Instance))))
                    return "";
                return this.baseConverter.ConvertTo(context, culture, value, destinationType);
            }
            // For every other type, any value, null or not, of a property that should not be
            // serialized shows as empty text. context.PropertyDescriptor must be set whenever
            // context is given.
            if ((null != context) && (false == context.PropertyDescriptor.ShouldSerializeValue(context.Instance)))
                return "";
            return this.baseConverter.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// <para>Represents the system properties of a WMI object.</para>
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public sealed class WmiPropertyValues
    {
        private ManagementBaseObject PrivateLateBoundObject;
        /// <summary>
        /// <para>Initializes a new instance of the <see cref='WmiPropertyValues'/> class.</para>
        /// </summary>
        /// <param name='obj'>The WMI object.</param>
        public WmiPropertyValues(System.Management.ManagementBaseObject obj)
        {
            // Holds a reference, not a snapshot, so each getter reads the object at call time.
            PrivateLateBoundObject = obj;
        }
        public int GetNumber()
        {
            // Direct unboxing needs the stored value to be exactly an int, and a null value throws
            // NullReferenceException.
            return ((int)(PrivateLateBoundObject[StringTable.bf(83176572)]));
        }
        public string GetClassName()
        {
            return ((string)(PrivateLateBoundObject[StringTable.bf(83176558)]));
        }
        public string GetServiceName()
        {
            return ((string)(PrivateLateBoundObject[StringTable.bf(83176464)]));
        }
        public string GetDisplayName()
        {
            return ((string)(PrivateLateBoundObject[StringTable.bf(83176463)]));
        }
        public string GetPathName()
        {
            return ((string)(PrivateLateBoundObject[StringTable.bf(83176511)]));
        }
        public int GetCount()
        {
            return ((int)(PrivateLateBoundObject[StringTable.bf(83176495)]));
        }
        public string[] GetStringArray()
        {
            return ((string[])(PrivateLateBoundObject[StringTable.bf(83177414)]));
        }
        public string GetManufacturer()
        {
            return ((string)(PrivateLateBoundObject[StringTable.bf(83177461)]));
        }
        public string GetModel()
        {
            return ((string)(PrivateLateBoundObject[StringTable.bf(83177444)]));
        }
        public string GetVendor()
        {
            return ((string)(PrivateLateBoundObject[StringTable.bf(83177362)]));
        }
    }
  }
