using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics;
using System.Windows.Forms;

using ComSystem.BaseClasses.EditDriver;

namespace UpdatePlcInfo
{
    /// <summary>
    /// Process status code
    /// </summary>
    public enum ProcessStatusCode
    {
        /// <summary>
        /// Normal end (no update)
        /// </summary>
        NORMAL_END,
        /// <summary>
        /// Normal end (update)
        /// </summary>
        UPDATE_END,
        /// <summary>
        /// XML process error
        /// </summary>
        XML_ERROR,
        /// <summary>
        /// Plc driver error
        /// </summary>
        PLC_DRIVER_ERROR,
        /// <summary>
        /// Process error
        /// </summary>
        PROCESS_ERROR,
    }

    /// <summary>
    /// Summary description for ProcessPlcInfo.
    /// </summary>
    public class Processor
    {
        /// <summary>
        /// Applies one driver's properties to one language catalog, or removes them from it.
        /// </summary>
        private WakeupParam _wakeupParam;
        private Logger _logger;
        /// <summary>
        /// Series name passed from certification; it is empty when the Processor is built for
        /// removal.
        /// </summary>
        private string _englishName;

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="logger">Logger object</param>
        /// <param name="wp">WakeupParam object</param>
        public Processor(Logger logger, WakeupParam wp)
        {
            _logger = logger;
            _wakeupParam = wp;
            _englishName = string.Empty;
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="logger">Logger object</param>
        /// <param name="wp">WakeupParam object</param>
        public Processor(Logger logger, WakeupParam wp, string englishName)
        {
            _logger = logger;
            _wakeupParam = wp;
            _englishName = englishName;
        }

        /// <summary>
        /// Update of the property information
        /// </summary>
        /// <param name="lang">CurrentUiCulture to operate</param>
        /// <param name="dllName">DLL-name</param>
        /// <returns>Process status code</returns>
        public ProcessStatusCode DoUpdate(string lang, string dllName)
        {
            ProcessStatusCode ret = ProcessStatusCode.NORMAL_END;

            // Each language gets its own accessor, so GetProperty returns text in that language.
            DriverAccessor da = new DriverAccessor(lang, _logger, _wakeupParam.ProtocolDir);
            if (da != null && da.Enabled)
            {
                // Generation of PlcInfos
                bool isRebuild = _wakeupParam.IsRebuild;
                // With -rebuild, IsRebuild is passed to PlcInfos when the catalog is loaded.
                PlcInfos pi = new PlcInfos(_logger, _wakeupParam.ProtocolDir, lang, isRebuild);
                if (pi.Document == null)
                {
                    ret = ProcessStatusCode.XML_ERROR;
                }
                else
                {
                    // Generation of a DLL instance
                    uint ret2 = da.Create(dllName);
                    if (ret2 == 0)
                    {
                        // Acquisition of the property information
                        Property prop = da.GetProperty(lang);

                        // Acquisition of a maker node corresponding to the specified language
                        XmlNode mn = pi.FindMakerNode(prop.MakerID, prop.MakerName, prop.PLCID);
                        // If no maker node matches ID, name and PLCID, one is created and then
                        // looked up by ID and name only.
                        if (mn == null)
                        {
                            // Generation of the maker node  generation of driver->register node
                            pi.NewMaker(prop);
                            mn = pi.FindMakerNode(prop.MakerID, prop.MakerName);
                            _logger.Put(string.Format(Resources.ConstValue.AddMakerEntry, prop.MakerID.ToString("X04"), prop.MakerName, lang));
                        }

                        // Change of the maker name
                        if (pi.IsMakerChange(mn, prop.MakerName))
                        {
                            ret = ProcessStatusCode.UPDATE_END;
                            if (mn.ChildNodes.Count > 1)
                            {
                                // Move the driver entry to a new maker entry
                                XmlNode oldDn = pi.FindDriverNode(prop.MakerID, prop.DllName);
                                mn.RemoveChild(oldDn);
                                _logger.Put(string.Format(Resources.ConstValue.RemoveDriverEntry, prop.MakerID.ToString("X04"), prop.TypeID.ToString("X04"), prop.DllName, lang));
                                pi.NewMaker(prop);
                                mn = pi.FindMakerNode(prop.MakerID, prop.MakerName);
                                _logger.Put(string.Format(Resources.ConstValue.AddMakerEntry, prop.MakerID.ToString("X04"), prop.MakerName, lang));
                            }
                            else
                            {
                                // Rename of the maker entry
                                pi.UpdateMaker(mn, prop.MakerName);
                                _logger.Put(string.Format(Resources.ConstValue.UpdateMakerEntry, prop.MakerID.ToString("X04"), prop.MakerName, lang));
                            }
                        }

                        // Existence check of the designated driver entry
                        XmlNode dn = pi.FindDriverNode(prop.MakerID, prop.DllName);
                        if (dn == null)
                        {
                            ret = ProcessStatusCode.UPDATE_END;
                            // Generation of a driver node  generation of a register node
                            pi.NewDriver(prop);
                            _logger.Put(string.Format(Resources.ConstValue.AddDriverEntry, prop.MakerID.ToString("X04"), prop.TypeID.ToString("X04"), prop.DllName, lang));
                        }
                        else
                        {
                            // Comparison of the maker name
                            // (old edition->new edition after there is change in the maker name)
                            XmlNode pn = dn.ParentNode;
                            string mkName = pn.SelectSingleNode("@name").Value;
                            // If the driver sits under a maker whose name differs, a new entry is
                            // added and the old one is removed. The old maker node is also removed
                            // once it has no drivers left.
                            if (!mkName.Equals(prop.MakerName))
                            {
                                ret = ProcessStatusCode.UPDATE_END;
                                // Driver entry addition
                                pi.NewDriver(prop);
                                _logger.Put(string.Format(Resources.ConstValue.AddDriverEntry, prop.MakerID.ToString("X04"), prop.TypeID.ToString("X04"), prop.DllName, lang));
                                // Driver entry deletion
                                pn.RemoveChild(dn);
                                // Maker entry deletion
                                if (pn.ChildNodes.Count == 0)
                                {
                                    pn.ParentNode.RemoveChild(pn);
                                    _logger.Put(string.Format(Resources.ConstValue.RemoveMakerEntry, prop.MakerID.ToString("X04"), mkName, lang));
                                }
                            }
                            else
                            {
                                // When UpdateDriver returns false there was nothing to change. The
                                // result then stays NORMAL_END unless an earlier step set
                                // UPDATE_END.
                                if (pi.UpdateDriver(prop))
                                {
                                    ret = ProcessStatusCode.UPDATE_END;
                                    _logger.Put(string.Format(Resources.ConstValue.UpdateDriverEntry, prop.MakerID.ToString("X04"), prop.TypeID.ToString("X04"), prop.DllName, lang));
                                }
                                else
                                {
                                    _logger.Put(string.Format(Resources.ConstValue.DontUpdateDriverEntry, prop.MakerID.ToString("X04"), prop.TypeID.ToString("X04"), prop.DllName, lang));
                                }
                            }
                        }

                        // Release of a DLL instance
                        da.Release();

                        // Writing of a XML document
                        if (!pi.Write())
                        {
                            Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextFileDontWrite, pi.XmlFileName));
                            _logger.Put(string.Format(Resources.ConstValue.ErrorTextFileDontWrite, pi.XmlFileName));
                            ret = ProcessStatusCode.PROCESS_ERROR;
                        }
                    }
                    else
                    {
                        ret = ProcessStatusCode.PLC_DRIVER_ERROR;
                        Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, ret2));
                        _logger.Put(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, ret2));
                    }
                }
                // Terminate runs on every path where the accessor was enabled.
                da.Terminate();
            }
            else
            {
                ret = ProcessStatusCode.PLC_DRIVER_ERROR;
                Console.WriteLine(Resources.ConstValue.ErrorTextProtocolDriver);
                _logger.Put(Resources.ConstValue.ErrorTextProtocolDriver);
            }
            return ret;
        }

        /// <summary>
        /// Deletion of the property information
        /// </summary>
        /// <param name="lang">CurrentUiCulture to operate</param>
        /// <param name="prop">Property object</param>
        /// <returns>Process status code</returns>
        public ProcessStatusCode DoRemove(string lang, Property prop)
        {
            // Removal always loads the existing catalog and never rebuilds it.
            PlcInfos pi = new PlcInfos(_logger, _wakeupParam.ProtocolDir, lang, false);
            if (pi.Document == null)
            {
                return ProcessStatusCode.XML_ERROR;
            }
            // Deletion of information, by DLL name: prop holds the maker name of the startup
            // culture, which the catalog of another language does not use.
            pi.RemoveEntry(lang, prop.DllName);
            pi.Write();

            return ProcessStatusCode.NORMAL_END;
        }
    }
}
