using System;
using System.Collections.Generic;
using DalmeVik.Config.Schemas.ValidValues;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Class to manage the valid item of the tag.
  /// </summary>
  public class TagValidValues
  {
    //======================================================================
    #region Constructor (Internal)

    //----------------------------------------------------------------------
    /// <summary>
    /// Valid item file read and initialize
    /// </summary>
    /// <exception cref="Exception">Error by the XML reading</exception>
    private TagValidValues()
    {
      ValidClassTable validClasses = this.ValidClasses;

      // The XML file is read relative to the application base directory, once per process.
      ValidValues validValues = Load(AppDomain.CurrentDomain.BaseDirectory + VALIDITEMS_FILE);
      foreach (tValidClass validclass in validValues.ValidClass)
      {
        if (validclass == null)
        {
          continue;
        }

        ValidClass validItem = new ValidClass(validclass);

        // A duplicate class name makes Add throw and aborts loading.
        validClasses.Add(validItem.Name, validItem);
      }
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    ValidClassTable _ValidClasses;
    /// <summary>
    /// Valid class
    /// </summary>
    private ValidClassTable ValidClasses
    {
      get
      {
        if (_ValidClasses == null)
        {
          _ValidClasses = new ValidClassTable();
        }
        return _ValidClasses;
      }
    }


    //----------------------------------------------------------------------
    static TagValidValues _Instance = null;
    /// <summary>
    /// Object of itself.
    /// </summary>
    static TagValidValues Instance
    {
      get
      {
        // Lazy creation is not locked, so two threads calling first at once can each load the
        // file.
        Create();
        return _Instance;
      }
    }

    #endregion

    //======================================================================
    #region Method (Public)

    //----------------------------------------------------------------------
    /// <summary>
    /// Create a TagValidValues object.
    /// When initialization, the XML file is read
    /// ValidItems without reading file maintains.
    /// </summary>
    public static void Create()
    {
      if (_Instance == null)
      {
        // Assigns the field directly, not through Instance, whose getter calls Create and would
        // recurse.
        _Instance = new TagValidValues();// 'Touch only_instance' not to use. There is a possibility that becomes infinite loop.
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Gets the valid item correspond to the specified name.
    /// </summary>
    /// <param name="name">Name of valid item class</param>
    public static ValidClass GetValidClass(string name)
    {
      return Instance.ValidClasses[name];
    }

    #endregion

    //======================================================================
    #region Method (Internal)

    //----------------------------------------------------------------------
    /// <summary>
    /// Valid item file is read into memory.
    /// </summary>
    /// <param name="fileName">Path of valid item files</param>
    /// <exception cref="Exception">Error by the XML reading</exception>
    private ValidValues Load(string fileName)
    {
      return ConfigSerializer.Deserialize(typeof(ValidValues), fileName) as ValidValues;
    }

    #endregion

    //======================================================================
    #region Fields

    //----------------------------------------------------------------------
    private static readonly string VALIDITEMS_FILE = "Database\\ValidValues.xml";

    #endregion

    //======================================================================
    #region ValidClassTable

    //----------------------------------------------------------------------
    /// <summary>
    /// Key and value table of valid value class
    /// </summary>
    class ValidClassTable : Dictionary<string, ValidClass>
    {
      //----------------------------------------------------------------------
      public new ValidClass this[string name]
      {
        get
        {
          if (!ContainsKey(name))
          {
            string message = string.Format(GetStringResource("NotRegistered"), name);
            // An unknown class name throws with a readable message rather than
            // KeyNotFoundException.
            throw new DalmeVikException(new Exception(message));
          }
          return base[name];
        }
      }


      //----------------------------------------------------------------------
      private string GetStringResource(string resourceName)
      {
        return ConfigResourceManager.GetString(this.GetType(), resourceName);
      }
    }

    #endregion

  }//class
}//namespace
