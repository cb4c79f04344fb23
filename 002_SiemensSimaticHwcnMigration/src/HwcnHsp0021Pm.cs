/*
 * Post-processes one migrated M200d device per call to Process, working on a device proxy that
 * earlier steps stored in Session.Data under "HwcnIODeviceProxy". Process first filters the
 * current source object by its classic object type. GetM200dModulesFromSessionData then walks two
 * levels of DeviceItems under the session device and assigns each recognized proxy to one of the
 * lazily created M200dModule fields. For a type derived from S7H_HSP_CSM_DP_SLAVE_AT, a new
 * starter proxy is created and placed between the device and the virtual IO and interface DP
 * proxies; for one derived from S7H_HSP_CSM_PN_DEVICE_AT, the classic starter is swapped for a
 * fresh proxy that takes over its children. Both paths then copy comments and two timer values
 * from objects found by a depth-first search of the classic source tree through Hsp0021MigHelper
 * and S7aaapix. The module fields are instance state shared by every method, so the session load
 * has to come before every other step.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Siemens.Automation.Migration.Framework.TreeManager;
using Siemens.Automation.Migration.Framework.S7AutInterop;

namespace Siemens.Simatic.Hwcn.Migration
{
    /// <summary>
    /// Post-processor plugin whose work happens in Process; Prepare, Finish and ProcessEnd only
    /// return true. The module fields below are reassigned only when GetM200dModulesFromSessionData
    /// finds a matching proxy, so within one instance a module the current device lacks keeps
    /// whatever proxy was stored in it earlier.
    /// </summary>
    public class HwcnHsp0021Pm : IPostprocessorPlugin
    {
        #region class Hsp0021MigHelper

        /// <summary>
        /// Finds objects in the classic source tree by an M200dModuleIdentifier and answers
        /// object-type questions through S7aaapix, so callers can read classic attributes through
        /// the returned handle.
        /// </summary>
        internal static class Hsp0021MigHelper
        {
            /// <summary>
            /// Get classic object handle of specifed M200dModuleIdendity
            /// </summary>
            /// <param name="source">instance of ITmProxy</param>
            /// <param name="idendity">LR device instance</param>
            /// <param name="handle">classic object handle</param>
            /// <returns>find or not</returns>
            internal static bool GetSourceProxyObjectHandle(ITmProxy source, M200dModuleIdentifier idendity, ref int handle)
            {
                // A null tree finds nothing. handle is left exactly as passed in both here and
                // when no match exists, so callers must test the return value, as Process and
                // AddMultiLanguageComment do.
                if (null == source)
                    return false;

                // checkRoot is true so the given proxy itself may be the match; the recursion
                // inside passes false because each child is tested before it is descended into.
                ITmProxy find = FindClassicSourceProxy(source, idendity, true);

                if (null != find)
                {
                    // ObjectRef holds the classic object handle that every S7aaapix call in this
                    // file takes.
                    handle = (int)find.ObjectRef;

                    return true;
                }

                return false;
            }

            /// <summary>
            /// Recursively finding classic object in source proxy tree
            /// </summary>
            /// <param name="source">source classic objects tree</param>
            /// <param name="idendity">LR device instance</param>
            /// <param name="checkRoot">ceck the root or not</param>
            /// <returns>find classic proxy</returns>
            private static ITmProxy FindClassicSourceProxy(ITmProxy source, M200dModuleIdentifier idendity, bool checkRoot)
            {
                // Base case of the recursion; a null source returns null.
                if (null == source)
                {
                    return null;
                }

                // Depth-first preorder search: the first match in child order wins, and a deep
                // match inside an earlier child beats a shallow match in a later child. Example:
                // children A and B, where A does not match but A's child does and B matches too,
                // gives A's child.
                if (checkRoot && IdentifyObject(source, idendity))
                {
                    return source;
                }

                ITmProxy find = null;

                // Only the "Children" relation is followed; a proxy without it ends this branch
                // with null.
                if (source.ChildRelationNames.Contains("Children"))
                {
                    // recursively find 
                    IList<ITmProxy> children = source.GetChildren("Children");

                    foreach (ITmProxy child in children)
                    {
                        if (IdentifyObject(child, idendity))
                        {
                            find = child;

                            break;
                        }
                        else
                        {
                            // Descends with checkRoot false because child was just tested; a null
                            // result moves on to the next sibling, and a hit stops the loop at
                            // once.
                            find = FindClassicSourceProxy(child, idendity, false);

                            if (null != find)
                            {
                                break;
                            }
                        }
                    }
                }

                return find;
            }

            /// <summary>
            /// Identity the instance of the proxy.
            /// </summary>
            /// <param name="proxy">source proxy</param>
            static public bool IdentifyObject(ITmProxy proxy, M200dModuleIdentifier idendity)
            {
                // Unknown and a null proxy never match. Only InterfacePn, PortPn1, PortPn2,
                // Starter and VirtualIo have cases below; every other identifier reaches the
                // default case and leaves isFind false.
                if (M200dModuleIdentifier.Unknown == idendity || null == proxy)
                {
                    return false;
                }

                bool isFind = false;

                // The cast needs ObjectRef to hold a boxed int; the object type is read from the
                // classic object behind that handle.
                int handle = (int)proxy.ObjectRef;
                int objType = S7aaapix.AUTGetObjectType(handle);

                switch (idendity)
                {

                    case M200dModuleIdentifier.InterfacePn:
                        // Exact type equality, so a type derived from the interface class does not
                        // match.
                        isFind = IsM200dPnInterface(objType);
                        break;

                    // Both port cases first require the exact port type, then read long attribute
                    // 110683 of the object. A negative status from AUTGetLongAttribute counts as a
                    // failed read. PortPn1 matches only the value 2 and PortPn2 only the value 3,
                    // so a port reading 1 or any other value matches neither.
                    case M200dModuleIdentifier.PortPn1:
                        if (IsM200dPnPort(objType))
                        {
                            int portId = -1;

                            if (0 <= S7aaapix.AUTGetLongAttribute(handle, 110683, ref portId) && 2 == portId)
                            {
                                isFind = true;
                            }
                        }
                        break;

                    case M200dModuleIdentifier.PortPn2:
                        if (IsM200dPnPort(objType))
                        {
                            int portId = -1;

                            if (0 <= S7aaapix.AUTGetLongAttribute(handle, 110683, ref portId) && 3 == portId)
                            {
                                isFind = true;
                            }
                        }
                        break;

                    case M200dModuleIdentifier.Starter:
                        // Starter and virtual IO match by derivation, so subtypes of their base
                        // classes are accepted, unlike the exact checks for interface and port.
                        isFind = IsM200dStarter(objType);
                        break;

                    case M200dModuleIdentifier.VirtualIo:
                        isFind = IsM200dVirtualIO(objType);
                        break;

                    default:
                        break;

                }

                return isFind;
            }

            #region [Helper Method]
            /// <summary>
            /// Exact equality with the port type constant; a derived port type is rejected.
            /// </summary>
            public static bool IsM200dPnPort(int objType)
            {
                return Hsp0021Constants.S7H_HSP_2B42_PNIO_PORT_CT == objType;
            }

            public static bool IsM200dStarter(int objType)
            {
                // AUTIsDerived must return a positive value here, while the Profibus and Profinet
                // device tests below accept any non-zero value.
                return 0 < S7aaapix.AUTIsDerived(objType, Hsp0021Constants.S7H_HSP_ETER_CSM_PN_DEVICE_CT);
            }

            public static bool IsM200dPnInterface(int objType)
            {
                return Hsp0021Constants.S7H_HSP_2B42_PNIO_INTERFACE_CBE20_2_PORTS_CT == objType;
            }

            public static bool IsM200dVirtualIO(int objType)
            {
                // Same positive-result rule as the starter test, against the motor starter class
                // that FindM200dModuleType also maps to VirtualIo.
                return 0 < S7aaapix.AUTIsDerived(objType, Hsp0021Constants.S7H_HSP_CLASS_M200D_MOTORSTARTER_AT);
            }

            public static bool IsM200dProfibusDevice(int objType)
            {
                // Used by Process as the entry filter and to choose the DP path; the Profinet test
                // below is checked only when this one fails.
                return 0 != S7aaapix.AUTIsDerived(objType, Hsp0021Constants.S7H_HSP_CSM_DP_SLAVE_AT);
            }

            public static bool IsM200dProfinetDevice(int objType)
            {
                return 0 != S7aaapix.AUTIsDerived(objType, Hsp0021Constants.S7H_HSP_CSM_PN_DEVICE_AT);
            }
            #endregion
        } 
        #endregion

        #region class M200dModuleCheckHelper

        /// <summary>
        /// Collects the attribute dictionaries of modules into one shared list that lives in
        /// Session.Data under "ModuleInfo".
        /// </summary>
        internal static class M200dModuleCheckHelper
        {
            /// <summary>
            /// Add a modules's information to session.
            /// </summary>
            /// <param name="moduleInfo">Attributes' mapping pairs in a module.</param>
            static internal void AddModuleInfoToSession(Dictionary<string, string> moduleInfo)
            {

                // Null or empty dictionaries are dropped, so the session list only ever holds
                // dictionaries with at least one pair.
                if (null == moduleInfo || 0 >= moduleInfo.Count)
                {
                    return;
                }

                // The key holds a list of module infos; the first call creates it.
                if (Session.Data.ContainsKey("ModuleInfo"))
                {
                    // The cast assumes the entry was created by this method. The dictionary is
                    // stored by reference, so later edits through the module show in the session
                    // list, and adding the same dictionary twice stores it twice.
                    List<Dictionary<string, string>> modulesInfo = (List<Dictionary<string, string>>)Session.Data["ModuleInfo"];

                    modulesInfo.Add(moduleInfo);
                }
                else
                {
                    Session.Data.Add("ModuleInfo", new List<Dictionary<string, string>> { moduleInfo });
                }
            }

            /// <summary>
            /// Add modules information, stored in a list of M200dModule, to session.
            /// </summary>
            /// <param name="modules">list of M200dModule</param>
            static internal void AddModuleInfoToSession(IList<M200dModule> modules)
            {
                if (null == modules)
                {
                    return;
                }

                // A null module, or one without a proxy, is skipped even when its ModuleInfo holds
                // pairs.
                foreach (M200dModule module in modules)
                {
                    if (null != module && null != module.TmProxy)
                    {
                        AddModuleInfoToSession(module.GetModuleInfo());
                    }
                }
            }
        } 
        #endregion

        #region Property

        #region enum ModuleIdentifier
        /// <summary>
        /// Role of a proxy inside one M200d device. Unknown is the identity of a parameterless
        /// M200dModule and the result of FindM200dModuleType when no rule matches; PortPn1 and
        /// PortPn2 are told apart by the port value read in IdentifyObject.
        /// </summary>
        internal enum M200dModuleIdentifier
        {
            Unknown,
            Device,
            Rack,
            Starter,
            VirtualIo,
            InterfaceDp,
            InterfacePn,
            HeadSubmodule,
            PortPn1,
            PortPn2
        }; 
        #endregion

        #region class M200dModule
        /// <summary>
        /// A Class to store configuration informations  for M200d proxy.
        /// </summary>
        internal class M200dModule
        {
            /// <summary>
            /// The proxy this wrapper edits. While it is null, each getter below returns its
            /// fallback and each setter does nothing.
            /// </summary>
            private ITmProxy m_Proxy;
            /// <summary>
            /// Fixed at construction for the lazy module properties; SetConfigObjectTypeName and
            /// IdentifyObject switch on it.
            /// </summary>
            private M200dModuleIdentifier m_Idenity;
            /// <summary>
            /// Free-form string pairs passed to the session by M200dModuleCheckHelper, kept apart
            /// from the proxy's own attributes.
            /// </summary>
            private Dictionary<string, string> m_ModuleInfo;

            public Dictionary<string, string> ModuleInfo
            {
                get
                {
                    return m_ModuleInfo;
                }
                set
                {
                    m_ModuleInfo = value;
                }
            }

            /// <summary>
            /// TmProxy which store the data of the module.
            /// </summary>
            public ITmProxy TmProxy
            {
                get
                {
                    return m_Proxy;
                }

                set
                {
                    m_Proxy = value;
                }
            }
            /// <summary>
            /// NetPro name of the module.
            /// </summary>
            public string Name
            {
                get
                {
                    // Returns "" when there is no proxy or no Name attribute.
                    if (null != m_Proxy && m_Proxy.Attributes.ContainsKey("Name"))
                    {
                        return m_Proxy.Attribute("Name").ToString();
                    }
                    return "";
                }

                set
                {
                    if (null != m_Proxy)
                    {
                        m_Proxy.AddAttribute("Name", value);
                    }
                }
            }

            /// <summary>
            /// ClassicObject type of the module.
            /// </summary>
            public int ClassicObjectType
            {
                get
                {
                    int objectType = -1;

                    // -1 is the fallback for a missing proxy or attribute; Convert.ToInt32 accepts
                    // any convertible stored value, such as a string or a boxed int.
                    if (null != m_Proxy && m_Proxy.Attributes.ContainsKey("ClassicObjectType"))
                    {
                        objectType = Convert.ToInt32(m_Proxy.Attribute("ClassicObjectType"));
                    }
                    return objectType;
                }

                set
                {
                    if (null != m_Proxy)
                    {
                        m_Proxy.AddAttribute("ClassicObjectType", value);
                    }
                }
            }

            /// <summary>
            /// config_object_type_name of the module.
            /// </summary>
            public string ConfigObjectTypeName
            {
                get
                {
                    if (null != m_Proxy && m_Proxy.Attributes.ContainsKey("ConfigObjectTypeName"))
                    {
                        // Returns "" when there is no proxy or no attribute;
                        // SetConfigObjectTypeName is the writer in this file.
                        return m_Proxy.Attribute("ConfigObjectTypeName").ToString();
                    }
                    return "";
                }

                set
                {
                    if (null != m_Proxy)
                    {
                        m_Proxy.AddAttribute("ConfigObjectTypeName", value);
                    }
                }
            }

            /// <summary>
            /// Position Number of the module.
            /// </summary>
            public int PositionNumber
            {
                get
                {
                    if (null != m_Proxy && m_Proxy.Attributes.ContainsKey("PositionNumber"))
                    {
                        // This is an unboxing cast, unlike ClassicObjectType, so the stored value
                        // must be a boxed int or the cast throws InvalidCastException.
                        return (int)(m_Proxy.Attribute("PositionNumber"));
                    }
                    // int.MaxValue stands for a missing position.
                    return int.MaxValue;
                }
                set
                {
                    if (null != m_Proxy)
                    {
                        m_Proxy.AddAttribute("PositionNumber", value);
                    }
                }
            }

            public M200dModuleIdentifier Idendity
            {
                get
                {
                    return m_Idenity;
                }
                set
                {
                    m_Idenity = value;
                }
            }

            #region [public Method]
            /// <summary>
            /// Add a piar to a module
            /// </summary>
            /// <param name="attribute">key of the pair</param>
            /// <param name="value">value of the pair</param>
            public void AddModuleInfo(string attribute, string value)
            {
                // Null keys or values are ignored; a repeated key makes Dictionary.Add throw
                // ArgumentException.
                if (null != attribute && null != value)
                {
                    ModuleInfo.Add(attribute, value);
                }
            }

            /// <summary>
            /// Return the module's map pairs.
            /// </summary>
            public Dictionary<string, string> GetModuleInfo()
            {
                // Returns the live dictionary, so callers share it with this module.
                return ModuleInfo;
            }

            /// <summary>
            /// Remove a module's pair with a specifed attributte.
            /// </summary>
            /// <param name="attribute">key of the module's pair</param>
            public void RemoveModuleInfo(string attribute)
            {
                // A missing key, a null key or a null dictionary is a no-op.
                if (null != attribute && null != ModuleInfo && ModuleInfo.ContainsKey(attribute))
                {
                    ModuleInfo.Remove(attribute);
                }
            }

            /// <summary>
            /// Set container module relation.
            /// </summary>
            /// <param name="container">Which can be regarded as a container module.</param>
            public void SetContainerRelation(M200dModule container)
            {
                // Only a non-null module is forwarded; its TmProxy may still be null, and the
                // proxy overload then returns without change.
                if (null != container)
                {
                    SetContainerRelation(container.TmProxy);
                }
            }

            /// <summary>
            /// Set container proxy relation.
            /// </summary>
            /// <param name="container">the TmProxy which can regarded as a container module.</param>
            public void SetContainerRelation(ITmProxy container)
            {
                // Nothing happens without an own proxy or a container.
                if (null == m_Proxy || null == container)
                {
                    return;
                }

                // Acts only when the proxy already has a Container relation; the list GetRelations
                // returns is then cleared before container is added. Process uses this to point
                // the head submodule and the interface PN at the new starter.
                if (m_Proxy.RelationNames.Contains("Container"))
                {
                    IList<ITmProxy> containers = m_Proxy.GetRelations("Container");
                    if (null != containers)
                    {
                        containers.Clear();
                    }

                    m_Proxy.AddRelation("Container", container);
                }
            }

            /// <summary>
            /// Add a container module.
            /// </summary>
            /// <param name="container">Which can be regarded as a container module.</param>
            public void AddContinerRelation(M200dModule container)
            {
                if (null != container)
                {
                    AddContinerRelation(container.TmProxy);
                }
            }

            /// <summary>
            /// Add a container proxy.
            /// </summary>
            /// <param name="container">Which can regarded as a container module.</param>
            public void AddContinerRelation(ITmProxy container)
            {
                // Unlike SetContainerRelation, this neither clears existing containers nor
                // requires the relation to exist first.
                if (null != m_Proxy)
                {
                    m_Proxy.AddRelation("Container", container);
                }
            }
            /// <summary>
            /// Add a child module.
            /// </summary>
            /// <param name="child"></param>
            public void AddChild(M200dModule child)
            {
                if (null != child)
                {
                    // A null module is ignored; its proxy is passed on as is.
                    AddChild(child.TmProxy);
                }
            }

            /// <summary>
            /// Add a child proxy.
            /// </summary>
            /// <param name="child">Which will be added as a child proxy.</param>
            public void AddChild(ITmProxy child)
            {
                // Without an own proxy nothing is added and nothing is counted.
                if (null == m_Proxy)
                {
                    return;
                }

                // Each call adds 1.0 to Session.ProjectSize after attaching the child, so
                // attaching the same proxy twice counts it twice.
                m_Proxy.AddChild("DeviceItems", child);

                Session.ProjectSize.Add(1.0d);

            }

            /// <summary>
            /// Remove child module from DeviceItem relations.
            /// </summary>
            /// <param name="child"></param>
            public void RemoveDeviceItemChild(M200dModule child)
            {
                // A null module is ignored; otherwise its proxy is removed from this module's
                // DeviceItems.
                if (null == child)
                {
                    return;
                }
                RemoveDeviceItemChild(child.TmProxy);
            }

            /// <summary>
            /// Remove child proxy from DeviceItem relations.
            /// </summary>
            /// <param name="child"></param>
            public void RemoveDeviceItemChild(ITmProxy child)
            {
                // Only the DeviceItems relation is searched, and this module's own proxy must
                // already be set; a child that is not listed is left alone.
                if (null == child)
                {
                    return;
                }

                IList<ITmProxy> children = m_Proxy.GetChildren("DeviceItems");

                if (null != children && children.Contains(child))
                {
                    children.Remove(child);
                }
            }

            /// <summary>
            /// Add attteibutte to module.
            /// </summary>
            /// <param name="attribute"></param>
            /// <param name="value"></param>
            public void AddAttribute(string attribute, object value)
            {
                // Without a proxy this does nothing; Process uses it to store the maintenance
                // timers on the starter.
                if (null != TmProxy)
                {
                    TmProxy.AddAttribute(attribute, value);
                }
            }
            #endregion

            #region [Constructors]
            /// <summary>
            /// The parameterless form yields an Unknown identifier with no proxy.
            /// </summary>
            public M200dModule()
            {
                m_Proxy = null;
                m_Idenity = M200dModuleIdentifier.Unknown;
                m_ModuleInfo = new Dictionary<string, string>();
            }

            /// <summary>
            /// m_Proxy keeps its default null here; GetM200dModulesFromSessionData or Process
            /// assigns it later.
            /// </summary>
            public M200dModule(M200dModuleIdentifier type)
            {
                m_Idenity = type;
                m_ModuleInfo = new Dictionary<string, string>();
            } 
            #endregion
        } 
        #endregion
       
        #region module decalaration
        /// <summary>
        /// M200d device module.
        /// </summary>
        private M200dModule m_M200dDevice = null;
        /// <summary>
        /// Each module property below creates its module on first read with a fixed identifier, so
        /// it never returns null, though its TmProxy may be null until a proxy is assigned.
        /// </summary>
        private M200dModule M200dDevice
        {
            get
            {
                if (null == m_M200dDevice)
                {
                    m_M200dDevice = new M200dModule(M200dModuleIdentifier.Device);
                }
                return m_M200dDevice;
            }
            set
            {
                m_M200dDevice = value;
            }
        }

        /// <summary>
        /// M200d Rack module.
        /// </summary>
        private M200dModule m_M200dRack = null;
        /// <summary>
        /// Filled with the first-level DeviceItem whose ConfigObjectTypeName contains "Rack";
        /// serves as container of the starter.
        /// </summary>
        private M200dModule M200dRack
        {
            get
            {
                if (null == m_M200dRack)
                {
                    m_M200dRack = new M200dModule(M200dModuleIdentifier.Rack);
                }
                return m_M200dRack;
            }
            set
            {
                m_M200dRack = value;
            }
        }

        /// <summary>
        /// M200d Starter module.
        /// </summary>
        private M200dModule m_M200dStarter = null;
        /// <summary>
        /// Holds the classic starter after the session load; Process later replaces its proxy in
        /// the DP path and the whole module in the PN path.
        /// </summary>
        private M200dModule M200dStarter
        {
            get
            {
                if (null == m_M200dStarter)
                {
                    m_M200dStarter = new M200dModule(M200dModuleIdentifier.Starter);
                }
                return m_M200dStarter;
            }
            set
            {
                m_M200dStarter = value;
            }
        }

        /// <summary>
        /// M200d M200dInterfaceDp module.
        /// </summary>
        private M200dModule m_M200dInterfaceDp = null;
        /// <summary>
        /// Filled from either DeviceItems level by exact type S7H_HSP_ETER_CSM_DP_SLAVE_CT.
        /// </summary>
        private M200dModule M200dInterfaceDp
        {
            get
            {
                if (null == m_M200dInterfaceDp)
                {
                    m_M200dInterfaceDp = new M200dModule(M200dModuleIdentifier.InterfaceDp);
                }
                return m_M200dInterfaceDp;
            }
            set
            {
                m_M200dInterfaceDp = value;
            }
        }

        /// <summary>
        /// M200d InterfacePn module.
        /// </summary>
        private M200dModule m_M200dInterfacePn = null;
        /// <summary>
        /// Filled from either DeviceItems level by the PnIoDeviceFSUPriority attribute; its own
        /// DeviceItems supply the two port proxies.
        /// </summary>
        private M200dModule M200dInterfacePn
        {
            get
            {
                if (null == m_M200dInterfacePn)
                {
                    m_M200dInterfacePn = new M200dModule(M200dModuleIdentifier.InterfacePn);
                }
                return m_M200dInterfacePn;
            }
            set
            {
                m_M200dInterfacePn = value;
            }
        }
        /// <summary>
        /// M200d pn port1 module module.
        /// </summary>
        private M200dModule m_M200dPnPort1 = null;
        /// <summary>
        /// Filled with the interface PN child whose PositionNumber parses to 1.
        /// </summary>
        private M200dModule M200dPnPort1
        {
            get
            {
                if (null == m_M200dPnPort1)
                {
                    m_M200dPnPort1 = new M200dModule(M200dModuleIdentifier.PortPn1);
                }
                return m_M200dPnPort1;
            }
            set
            {
                m_M200dPnPort1 = value;
            }
        }
        /// <summary>
        /// M200d pn port2 module module.
        /// </summary>
        private M200dModule m_M200dPnPort2 = null;
        /// <summary>
        /// Filled with the interface PN child whose PositionNumber parses to 2.
        /// </summary>
        private M200dModule M200dPnPort2
        {
            get
            {
                if (null == m_M200dPnPort2)
                {
                    m_M200dPnPort2 = new M200dModule(M200dModuleIdentifier.PortPn2);
                }
                return m_M200dPnPort2;
            }
            set
            {
                m_M200dPnPort2 = value;
            }
        }

        /// <summary>
        /// M200d M200dHeadSubmodule module.
        /// </summary>
        private M200dModule m_M200dHeadSubmodule = null;
        /// <summary>
        /// Filled with a second-level item whose PositionNumber text is "0".
        /// </summary>
        private M200dModule M200dHeadSubmodule
        {
            get
            {
                if (null == m_M200dHeadSubmodule)
                {
                    m_M200dHeadSubmodule = new M200dModule(M200dModuleIdentifier.HeadSubmodule);
                }
                return m_M200dHeadSubmodule;
            }
            set
            {
                m_M200dHeadSubmodule = value;
            }
        }
       
        /// <summary>
        /// M200d Virtual IO module.
        /// </summary>
        private M200dModule m_M200dVirtualIO = null;
        /// <summary>
        /// Filled with a second-level item derived from the motor starter class; its name and
        /// classic type feed the new starter.
        /// </summary>
        private M200dModule M200dVirtualIO
        {
            get
            {
                if (null == m_M200dVirtualIO)
                {
                    m_M200dVirtualIO = new M200dModule(M200dModuleIdentifier.VirtualIo);
                }
                return m_M200dVirtualIO;
            }
            set
            {
                m_M200dVirtualIO = value;
            }
        }

        #endregion

        #endregion

        #region [IPostProccessorPlugin member]
        /// <summary>
        /// I am not going to take care of anything when the conversion is done.
        /// </summary>
        public bool Finish(IPmContext currentContext, ITmProxy sourceRoot, ITmProxy outputRoot)
        {
            // No work after conversion; true is always returned.
            return true;
        }

        public bool Prepare(IPmContext pmContext, ITmProxy sourceRoot, ITmProxy outputRoot)
        {
            // No preparation is needed; true is always returned.
            return true;
        }

        /// <summary>
        /// In general all my actions take place here.
        /// </summary>
        public bool Process(IPmContext pmContext, ITmProxy sourceRoot,
            ITmProxy currentSourceProxy, ITmProxy outputRoot)
        {
            #region check the object type

            // -1 comes back for a null proxy or a non-int ObjectRef.
            int objType = GetObjectType(currentSourceProxy);

            // Any other object type returns true at once and leaves every proxy untouched.
            if (!Hsp0021MigHelper.IsM200dProfibusDevice(objType) &&
                !Hsp0021MigHelper.IsM200dProfinetDevice(objType))
            {
                return true;
            } 
            #endregion

            // Set only in the Profinet branch, where it replaces the classic starter.
            M200dModule lrStarter = null;

            if (Hsp0021MigHelper.IsM200dProfibusDevice(objType))
            {
                #region Type profibus

                // Must run first, since every later step reads the proxies it stores in the module
                // fields; its bool result is not checked.
                GetM200dModulesFromSessionData();

                // Replaces whatever starter proxy the session load found with a new generic proxy,
                // so from here on M200dStarter refers to that new proxy.
                CreateM200dStarter(pmContext);

                // Order matters: the starter takes the virtual IO's current name before the
                // virtual IO is renamed. Example: a virtual IO named "Motor 1" leaves a starter
                // "Motor 1" and a virtual IO "Virtual IO module".
                M200dStarter.Name = M200dVirtualIO.Name;

                M200dVirtualIO.Name = "Virtual IO module";

                // Inside the new starter, the interface DP takes slot 1 and the starter itself
                // slot 2.
                M200dStarter.PositionNumber = 2;
                M200dInterfaceDp.PositionNumber = 1;

                // The starter's path is derived from M200dVirtualIO.ClassicObjectType, so the
                // virtual IO proxy must already be loaded; the other four get fixed paths from
                // SetConfigObjectTypeName.
                SetConfigObjectTypeName(M200dDevice);
                SetConfigObjectTypeName(M200dRack);
                SetConfigObjectTypeName(M200dVirtualIO);
                SetConfigObjectTypeName(M200dInterfaceDp);
                SetConfigObjectTypeName(M200dStarter);

                //My devicde: M200d, rack, starter -> DeviceItems 
                // -> (submodule: virtualIO), submodule: (HeadSubmdoule), (Interface DP)

                M200dDevice.RemoveDeviceItemChild(M200dInterfaceDp);

                // Both detachments happen before the AddChild calls below, so each proxy ends up
                // listed only under the starter.
                M200dInterfaceDp.RemoveDeviceItemChild(M200dVirtualIO); 
                #endregion

                // Each AddChild adds 1.0 to Session.ProjectSize, three times in this path.
                M200dDevice.AddChild(M200dStarter);

                M200dStarter.AddChild(M200dVirtualIO);
                M200dStarter.AddChild(M200dInterfaceDp);

                // The interface DP's container moves from the rack to the starter: the rack entry
                // is removed here and the starter added below, while the starter itself gets the
                // rack as container.
                RemoveContainerRelation(M200dInterfaceDp.TmProxy, M200dRack.TmProxy);

                M200dStarter.AddContinerRelation(M200dRack);
                M200dInterfaceDp.AddContinerRelation(M200dStarter);

                // Looks up the interface DP object under currentSourceProxy through IdentifyObject
                // and copies its non-empty comment onto the output interface DP only when that
                // lookup succeeds.
                AddMultiLanguageComment(M200dInterfaceDp.TmProxy,
                    M200dModuleIdentifier.InterfaceDp, pmContext, currentSourceProxy);
            }
            else if (Hsp0021MigHelper.IsM200dProfinetDevice(objType))
            {
                #region Type profinet

                // Same session load as the DP path; the starter, interfaces, head submodule and
                // ports come from here.
                GetM200dModulesFromSessionData();

                // The classic starter is replaced by lrStarter, a fresh generic proxy that copies its
                // name and object type and sits at position 0. Its DeviceItems children are taken
                // over as well.
                M200dDevice.RemoveDeviceItemChild(M200dStarter);

                // The classic starter has just been detached from the device; the replacement is
                // attached again after this region.
                lrStarter = new M200dModule(M200dModuleIdentifier.Starter);

                // A new generic proxy; creating it is not counted in Session.ProjectSize here, but
                // the later AddChild on the device counts it.
                lrStarter.TmProxy = pmContext.TmFactory.CreateProxy("TmGenericProxy", null);

                lrStarter.Name = M200dStarter.Name;

                lrStarter.ClassicObjectType = M200dStarter.ClassicObjectType;

                // Position 0 in this path, against position 2 for the starter built in the DP
                // path.
                lrStarter.PositionNumber = 0;

                // Both repoints happen before the children move and take effect only where the
                // proxy already has a Container relation.
                M200dHeadSubmodule.SetContainerRelation(lrStarter);
                M200dInterfacePn.SetContainerRelation(lrStarter);

                // Must run before M200dStarter is reassigned, since it reads the classic starter's
                // DeviceItems; the list is passed on to AddChildren as a whole.
                lrStarter.TmProxy.AddChildren("DeviceItems", M200dStarter.TmProxy.GetChildren("DeviceItems"));

                // Adds the rack as container of the new starter without clearing any existing
                // entry.
                lrStarter.AddContinerRelation(M200dRack);

                // From here on the field holds the new starter, and it stays in this instance for
                // later calls until the next session load.
                M200dStarter = lrStarter; 
                #endregion

                // Attaches the new starter under the device and adds 1.0 to Session.ProjectSize.
                M200dDevice.AddChild(M200dStarter);

                // Comments go from matching classic objects under currentSourceProxy to the
                // interface and port proxies; IdentifyObject looks for port value 2 for PortPn1
                // and 3 for PortPn2.
                AddMultiLanguageComment(M200dInterfacePn.TmProxy,
                    M200dModuleIdentifier.InterfacePn, pmContext, currentSourceProxy);
                AddMultiLanguageComment(M200dPnPort1.TmProxy,
                    M200dModuleIdentifier.PortPn1, pmContext, currentSourceProxy);
                AddMultiLanguageComment(M200dPnPort2.TmProxy, 
                    M200dModuleIdentifier.PortPn2, pmContext, currentSourceProxy);

                // Same type string that CreateM200dStarter gives the starter in the DP path.
                M200dStarter.TmProxy.Type = "Hwcn.NonProgrammableTarget";

                // Only the rack and the device get fixed paths here; no ConfigObjectTypeName is
                // written for the starter, the interface or the ports in this branch.
                SetConfigObjectTypeName(M200dRack);
                SetConfigObjectTypeName(M200dDevice);
            }

            // Runs for both branches: the classic virtual IO object's comment goes onto whichever
            // starter proxy M200dStarter now holds.
            AddMultiLanguageComment(M200dStarter.TmProxy,
                M200dModuleIdentifier.VirtualIo, pmContext, currentSourceProxy);

            // Stays 0 unless the search succeeds.
            int virtualIoHandle = 0;

            // M200dVirtualIO.Idendity is VirtualIo as set by its lazy getter, so this searches for
            // an object derived from S7H_HSP_CLASS_M200D_MOTORSTARTER_AT.
            if (Hsp0021MigHelper.GetSourceProxyObjectHandle(currentSourceProxy, M200dVirtualIO.Idendity,
                ref virtualIoHandle))
            {
                int timer1 = 0;
                int timer2 = 0;

                // Both reads must return a non-negative status, otherwise neither attribute is
                // written.
                if (0 <= S7aaapix.AUTGetLongAttribute(virtualIoHandle, Hsp0021Constants.AttributeIDs.MOTORSTARTER_WARTUNGSTIMER1, ref timer1) &&
                    0 <= S7aaapix.AUTGetLongAttribute(virtualIoHandle, Hsp0021Constants.AttributeIDs.MOTORSTARTER_WARTUNGSTIMER2, ref timer2))
                {
                    // The UInt32 cast reinterprets negative values in the default unchecked
                    // context; for example -1 becomes 4294967295.
                    M200dStarter.AddAttribute("Id_MAINTENANCE_Timer1", (UInt32)timer1);
                    M200dStarter.AddAttribute("Id_MAINTENANCE_Timer2", (UInt32)timer2);
                }
            }
            // Every path of Process returns true, including one where the session held no matching
            // modules.
            return true;
        }

        /// <summary>
        /// I don't have to end the conversion of my particular object, so no need to worry.
        /// I will return true, anyway.
        /// </summary>
        public bool ProcessEnd(IPmContext pmContext, ITmProxy sourceRoot,
           ITmProxy currentSourceProxy, ITmProxy outputRoot)
        {
            // Nothing to finish per object; true is always returned.
            return true;
        }

        public string Type
        {
            get
            {
                // No type string is reported; null is returned.
                return null;
            }
        }

        #endregion

        #region [Private Method]

        /// <summary>
        /// According source's proxy to return the module type.
        /// </summary>
        /// <param name="proxy">M200d source proxy</param>
        /// <returns>M200dModuleIdentifier type</returns>
        private M200dModuleIdentifier FindM200dModuleType(ITmProxy proxy)
        {
            // Unknown is returned for a null proxy and whenever no rule below matches.
            M200dModuleIdentifier lrType = M200dModuleIdentifier.Unknown;

            if (null == proxy)
            {
                return lrType;
            }

            #region first find out the tyoe by ClassicObject

            // The classic type is tried first, in a fixed order: derivation from the motor starter
            // class wins over derivation from the PN device class, and InterfaceDp needs exact
            // equality with S7H_HSP_ETER_CSM_DP_SLAVE_CT.
            if (proxy.Attributes.Keys.Contains("ClassicObjectType"))
            {
                int objectType = Convert.ToInt32(proxy.Attribute("ClassicObjectType"));

                if (0 != S7aaapix.AUTIsDerived(objectType, Hsp0021Constants.S7H_HSP_CLASS_M200D_MOTORSTARTER_AT))
                {
                    lrType = M200dModuleIdentifier.VirtualIo; 
                }
                else if (0 != S7aaapix.AUTIsDerived(objectType, Hsp0021Constants.S7H_HSP_ETER_CSM_PN_DEVICE_CT))
                {
                    lrType = M200dModuleIdentifier.Starter;
                }
                else if (Hsp0021Constants.S7H_HSP_ETER_CSM_DP_SLAVE_CT == objectType)
                {
                    lrType = M200dModuleIdentifier.InterfaceDp;
                }
            } 
            #endregion

            #region finding out the type by attributes or relations

            // Fallbacks run only when the classic type gave nothing, as one else-if chain. A proxy
            // that has a ConfigObjectTypeName without "Rack" stays Unknown even if it also has
            // PnIoDeviceFSUPriority or PositionNumber "0".
            if (M200dModuleIdentifier.Unknown == lrType)
            {
                if (proxy.Attributes.Keys.Contains("ConfigObjectTypeName"))
                {
                    // Case-sensitive substring test; the rack path written by
                    // SetConfigObjectTypeName, ending in MDD_M200dRack_V1.0, passes it.
                    if (proxy.Attribute("ConfigObjectTypeName").ToString().Contains("Rack"))
                    {
                        lrType = M200dModuleIdentifier.Rack;
                    }
                }
                else if (proxy.Attributes.Keys.Contains("PnIoDeviceFSUPriority"))
                {
                    lrType = M200dModuleIdentifier.InterfacePn;
                }
                else if (proxy.Attributes.ContainsKey("PositionNumber") &&
                    "0" == proxy.Attribute("PositionNumber").ToString())
                {
                    // PositionNumber is compared as text, so a boxed int 0 and the string "0" both
                    // lead here.
                    lrType = M200dModuleIdentifier.HeadSubmodule;
                }
            }
            #endregion

            return lrType;
        }

        /// <summary>
        /// Set right value to Attribute 'ConfigObjectTypeName' according to the module type.
        /// </summary>
        /// <param name="module">Which probbaly is M200d device, rack,starter</param>
        /// <returns></returns>
        private bool SetConfigObjectTypeName(M200dModule module)
        {
            // module itself must not be null; a module whose proxy is null is skipped.
            if(null == module.TmProxy)
            {
                return false;
            }

            // Each identifier maps to a fixed path except Starter; PortPn1, PortPn2 and Unknown
            // reach the default case and keep their current value. Process does not use the
            // returned bool.
            switch (module.Idendity)
            { 
                case M200dModuleIdentifier.Device:
                    module.ConfigObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Device\\MDD_M200dDevice_V1.0";
                    break;
                case M200dModuleIdentifier.HeadSubmodule:
                    module.ConfigObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Submodule\\MDD_3RK1335-0AS01-0AA0-Sub-Head_V1.0";
                    break;
                case M200dModuleIdentifier.InterfaceDp:
                    module.ConfigObjectTypeName =
                       "Sirius\\MStarter\\M200D\\Submodule\\MDD_3RK1305-0AS01-0AA0_V1.0";
                    break;
                case M200dModuleIdentifier.InterfacePn:
                    module.ConfigObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Submodule\\MDD_3RK1335-0AS01-0AA0_V1.0";
                    break;
                case M200dModuleIdentifier.Rack:
                    module.ConfigObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Rack\\MDD_M200dRack_V1.0";
                    break;
                case M200dModuleIdentifier.Starter:
                    // The only derived value: it comes from the virtual IO's classic type, not
                    // from the starter's.
                    module.ConfigObjectTypeName = FindStarterConfigObjectTypeName();
                    break;
                case M200dModuleIdentifier.VirtualIo:
                    module.ConfigObjectTypeName =
                       "Sirius\\MStarter\\M200D\\Module\\MDD_M200D-VirtualEAModule_V1.0";
                    break;

                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Get the objecttype of a source object according to its ObjectRef.
        /// </summary>
        private int GetObjectType(ITmProxy proxy)
        {
            // Unlike IdentifyObject, this checks that ObjectRef is a boxed int before casting it.
            if (null == proxy || !(proxy.ObjectRef is int))
            {
                return -1;
            }

            int handle = (int)proxy.ObjectRef;
            return S7aaapix.AUTGetObjectType(handle);
        }

        /// <summary>
        /// Read the proxies of classic M200d device, module Virtual IO, M200d rack, M200d starter,
        /// Interface DP from session.
        /// </summary>
        private bool GetM200dModulesFromSessionData()
        {
            // classic M200d device

            M200dDevice.TmProxy = GetM200dDeviceFromSession();

            // The session must hold the device proxy, since GetChildren is called on it directly.
            IList<ITmProxy> deviceItems = M200dDevice.TmProxy.GetChildren("DeviceItems");

            // First level: the device's own DeviceItems, mapped to rack, starter or one of the
            // interfaces.
            foreach (ITmProxy proxy in deviceItems)
            {
                M200dModuleIdentifier lrType = FindM200dModuleType(proxy);

                switch (lrType)
                {
                    case M200dModuleIdentifier.Rack:
                        M200dRack.TmProxy = proxy;
                        break;

                    case M200dModuleIdentifier.Starter:
               
                        // A starter is recognized by derivation from the PN device class; the DP
                        // path of Process replaces this proxy anyway.
                        M200dStarter.TmProxy = proxy;

                        break;

                    case M200dModuleIdentifier.InterfaceDp:
                        M200dInterfaceDp.TmProxy = proxy;
                        break;

                    case M200dModuleIdentifier.InterfacePn:
                        M200dInterfacePn.TmProxy = proxy;
                        break;

                    default:
                        // Any other first-level item, including one classed as Unknown or
                        // VirtualIo, calls Debugger.Break and is not stored.
                        Debugger.Break();
                        break;
                }

                // Second level: items under each first-level item. An interface found here
                // overwrites one found at the first level, and a later match overwrites an earlier
                // one.
                if (proxy.ChildRelationNames.Contains("DeviceItems"))
                {
                    IList<ITmProxy> subDeviceItems = proxy.GetChildren("DeviceItems");

                    foreach (ITmProxy subProxy in subDeviceItems)
                    {
                        lrType = FindM200dModuleType(subProxy);

                        switch (lrType)
                        {
                            case M200dModuleIdentifier.VirtualIo:
                                M200dVirtualIO.TmProxy = subProxy;
                                break;

                            case M200dModuleIdentifier.InterfaceDp:
                                M200dInterfaceDp.TmProxy = subProxy;
                                break;

                            case M200dModuleIdentifier.InterfacePn:
                                M200dInterfacePn.TmProxy = subProxy;
                                break;

                            case M200dModuleIdentifier.HeadSubmodule:
                                M200dHeadSubmodule.TmProxy = subProxy;
                                break;
                        }
                    }
                }
            }

            // Ports are read from the interface PN's DeviceItems by PositionNumber: 1 fills
            // M200dPnPort1, 2 fills M200dPnPort2, and other numbers or unparsable text are
            // skipped.
            if (M200dModuleIdentifier.InterfacePn == M200dInterfacePn.Idendity &&
                null != M200dInterfacePn.TmProxy && M200dInterfacePn.TmProxy.ChildRelationNames.Contains("DeviceItems"))
            { 
               //Get classic Pn ports
                IList<ITmProxy> pnIoControllerSubDeviceItems = M200dInterfacePn.TmProxy.GetChildren("DeviceItems");

                foreach (ITmProxy proxy in pnIoControllerSubDeviceItems)
                {
                    if (proxy.Attributes.ContainsKey("PositionNumber"))
                    {
                        int portId = -1;

                        // The value goes through ToString and TryParse, so both a boxed int and
                        // numeric text work; for example "2" selects port 2.
                        if (int.TryParse(proxy.Attribute("PositionNumber").ToString(), out portId))
                        {
                            switch (portId)
                            {
                                case 1:
                                    M200dPnPort1.TmProxy = proxy;
                                  break;

                                case 2:
                                    M200dPnPort2.TmProxy = proxy;
                                    break;
                            }
                        }
                    }
                }
            }

            // True only when device, rack, both interfaces and the virtual IO all have proxies;
            // starter, head submodule and ports are not required.
            return null != M200dDevice.TmProxy && null != M200dRack.TmProxy &&
                null != M200dInterfacePn.TmProxy && null != M200dInterfaceDp.TmProxy &&
                null != M200dVirtualIO.TmProxy;
        }

        /// <summary>
        /// Get proxy of classic M200d device stored in session
        /// </summary>
        /// <returns>M200d device proxy</returns>
        private ITmProxy GetM200dDeviceFromSession()
        {
            ITmProxy proxy = null;

            object source;
            // The entry must be a boxed KeyValuePair<int, ITmProxy>, whose Value is the device
            // proxy; a missing or null entry yields null, and any other stored type makes the
            // unboxing cast throw InvalidCastException.
            if (Session.Data.TryGetValue("HwcnIODeviceProxy", out source) && null != source)
            {
                proxy = ((KeyValuePair<int, ITmProxy>)source).Value;
            }
            return proxy;
        }

        /// <summary>
        /// Create new instance for new M200d starter proxy.
        /// </summary>
        /// <param name="context"></param>
        private void CreateM200dStarter(IPmContext context)
        {
            // Overwrites whatever proxy the starter module held before, including a classic
            // starter found by the session load.
            M200dStarter.TmProxy =
                context.TmFactory.CreateProxy("TmGenericProxy", null);

            M200dStarter.TmProxy.Type = "Hwcn.NonProgrammableTarget";

            // Creation counts 1.0 here, and attaching the starter under the device later counts
            // another 1.0.
            Session.ProjectSize.Add(1.0d);
        }

        /// <summary>
        /// Remove container relation betweeen the proxy and proxy's parent.
        /// </summary>
        /// <param name="proxy">Which probbaly is M200d Interface DP</param>
        /// <param name="container">Which probbaly is M200d Rack</param>
        private void RemoveContainerRelation(ITmProxy proxy, ITmProxy container)
        {
            if (null == proxy || null == container)
            {
                return;
            }

            // Removes only that one container from the list GetRelations returns; other containers
            // remain, and a container that is not listed is a no-op.
            IList<ITmProxy> containers = proxy.GetRelations("Container");

            if (null != containers && containers.Contains(container))
            {
                containers.Remove(container);
            }
        }

        /// <summary>
        /// Find out the type of M200d starter with right ConfigObjectTypeName.
        /// </summary>
        /// <returns>ConfigObjectTypeName</returns>
        private string FindStarterConfigObjectTypeName()
        {
            // Stays empty unless the virtual IO's classic type matches one of the cases below.
            string configObjectTypeName = "";

            // In the DP path the starter proxy is new and has no ClassicObjectType, so the virtual
            // IO's type chooses the path. For 6KS41 and 6LS41 codes, 0AD and 2AD go to
            // Direktstarter and 1AD and 3AD to Reversierstarter; 6KS71 and 6LS71 split the same
            // way into Direktsanftstarter and Reversiersanftstarter. Example:
            // S7H_HSP_3RK1_395_6LS71_3AD3_CT gives the Reversiersanftstarter path ending in
            // MDD_3RK1395-6LS71-3AD3_DP_V1.0.
            switch (M200dVirtualIO.ClassicObjectType)
            {
                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_0AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_0AD3_CT:
                    configObjectTypeName =
                       "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_0AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_1AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_1AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_1AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_2AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_2AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_2AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_3AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_3AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS41_3AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_0AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_0AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_0AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_1AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_1AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_1AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_2AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_2AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_2AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_3AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_3AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6KS71_3AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_0AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_0AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_0AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_1AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_1AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_1AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_2AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_2AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_2AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_3AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_3AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS41_3AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_0AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_0AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_0AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_1AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_1AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_1AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_2AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_2AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_2AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD5_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_3AD0_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD0_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_3AD3_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD3_DP_V1.0";
                    break;

                case Hsp0021Constants.S7H_HSP_3RK1_395_6LS71_3AD5_CT:
                    configObjectTypeName =
                      "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD5_DP_V1.0";
                    break;

                // These two type numbers are accepted without a path: they return the empty string
                // and do not reach the assertion below.
                case 2367091:
                    break;

                case 2367092:
                    break;

                default:
                    // Debug.Assert only fires in debug builds; every build returns the empty
                    // string for an unlisted type.
                    Debug.Assert(false);
                    break;
            }

            return configObjectTypeName;
        }

        /// <summary>
        /// Add a multilanguage comment to a M200d proxy.
        /// </summary>
        /// <param name="toProxy">module which the comment will be add to.</param>
        /// <param name="fromClassicObject">The module which has the comment.</param>
        /// <param name="pmContext"></param>
        /// <param name="currentSourceProxy"></param>
        private void AddMultiLanguageComment(ITmProxy toProxy, M200dModuleIdentifier fromClassicObject,
            IPmContext pmContext, ITmProxy currentSourceProxy)
        {
            // Stays 0 when the lookup fails, and then nothing is added.
            int sourceHandle = 0;

            if (Hsp0021MigHelper.GetSourceProxyObjectHandle(currentSourceProxy, 
                fromClassicObject, ref sourceHandle))
            {
                string comment = null;

                // Reads string attribute 0x1006 of the classic object; a negative status or empty
                // text adds nothing.
                if (0 <= S7aaapix.AUTGetStringAttribute(sourceHandle, 0x1006, ref comment) && "" != comment)
                {
                    // The comment becomes a child under the "Comment" relation of toProxy, built
                    // by HwcnUtility.AddMultilanguageComments; toProxy must be non-null at this
                    // point.
                    toProxy.AddChild("Comment",
                       HwcnUtility.AddMultilanguageComments(pmContext, comment));

                    // Each added comment adds 1.0 to Session.ProjectSize, just as attached
                    // children do.
                    Session.ProjectSize.Add(1.0d);
                }
            }
        } 
        #endregion
    }

}
