using System;
using System.Collections.Generic;

using Siemens.Automation.Basics;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
  {
  /// <summary>
  /// Implements the <see cref= "IOamBoardExtension"/> interface and is used by the
  /// <see cref= "GprsBoardExtensionProvider"/> class.
  /// </summary>
  public class GprsBoardExtension : IOamBoardExtension, IServiceProvider
    {
    /// <summary>
    /// Static variable to hold number of created board extensions.
    /// </summary>
    private static int s_InstanceCount;

    /// <summary>
    /// Local member variable to store the board number.
    /// </summary>
    private int m_InstanceNumber;

    /// <summary>
    /// Creates the board extension and updates its board number.
    /// </summary>
    public GprsBoardExtension()
      {
      this.m_InstanceNumber = ++s_InstanceCount;
      }

    #region IOamBoardExtension Members

    /// <summary>
    /// Returns the name of the extension.    
    /// </summary>
    /// <see cref="IOamBoardExtension.Name"/>
    public string Name
      {
      get
        {
        // The name is looked up on each access and follows the current UI language.
        return new MultiLanguageString("Board_Name", typeof(ResourceTsGprs)).ToString();
        }
      }

    /// <summary>
    /// Returns the number of the <see cref="IOamBoardExtension"/>, counted per created instance.
    /// </summary>
    /// <see cref="IOamBoardExtension.Number"/>
    public int Number
      {
      get
        {
        return m_InstanceNumber;
        }
      }

    /// <summary>
    /// Occurs once the <see cref="IOamBoardExtension.State"/> property has been
    /// successfully changed.
    /// </summary>
    /// <see cref="IOamBoardExtension.StateChanged"/>
    public event OamChangeDelegate<IOamBoardExtension, OamLocalBoardState> StateChanged;

    /// <summary>
    /// Gets the state of the <see cref="IOamBoardExtension"/> object. 
    /// </summary>
    /// <see cref="IOamBoardExtension.State"/>
    public OamLocalBoardState State
      {
      get
        {
        return this.m_BoardState;
        }
      }

    /// <summary>
    /// State of the board reported to OAM.
    /// </summary>
    private OamLocalBoardState m_BoardState = OamLocalBoardState.Progress;

    /// <summary>
    /// Gets an enumeration of the names of supported network types.
    /// Network types determine, which communication connections a network node and
    /// subsequently the corresponding IOamLocalBoard board object is capable to create.
    /// </summary>
    /// <value>The supported net type names.</value>
    /// <see cref="IOamBoardExtension.SupportedNetTypeNames"/>
    public IEnumerable<string> SupportedNetTypeNames
      {
      get 
        { 
        // Must match BoardType and the ID the provider compares against; a new list is returned on
        // each call.
        return new List<string>(new string[] { "TeleServiceGprsBoard" });  
        }
      }

    /// <summary>
    /// Returns an object implementing or being of another extension interface type if supported.
    /// </summary>
    /// <see cref="IServiceProvider.GetService"/>
    /// <param name="serviceType">
    /// The service interface type to look for; requesting
    /// typeof(IOamBoardExtension) returns this <see cref="IOamBoardExtension"/> object,
    /// any other type returns null.
    /// </param>
    /// <returns>The object implementing the service, including this object if applicable</returns>
    public object GetService(Type serviceType)
      {
      // Exact type match only: a request for a base or derived interface gets null.
      if (serviceType == typeof(IOamBoardExtension))
        {
        return this;
        }

      return null;
      }

    #endregion

    #region IOamBoardExtension Members


    /// <summary>
    /// Gets the list of attributes this board extension supports.
    /// Always an empty array.
    /// </summary>
    /// <see cref="IOamBoardExtension.Attributes"/>
    public string[] Attributes
      {
      get
        {
        return new string[] { };
        }
      }

    /// <summary>
    /// Returns the local board type, used e.g. to determine
    /// network/backplane connectability by module name/module type.
    /// </summary>
    /// <see cref="IOamBoardExtension.BoardType"/>
    public string BoardType
      {
      get { return "TeleServiceGprsBoard"; }
      }

    /// <summary>
    /// Gets the value of an attribute.
    /// </summary>
    /// <param name="attribute">The attribute to enquire.</param>
    /// <returns>Always true.</returns>
    /// <see cref="IOamBoardExtension.GetAttributeValue"/>
    public bool GetAttributeValue(string attribute)
      {
      // Claims support for every attribute name, even though Attributes lists none.
      return true;
      }


    #endregion
    }
  }
