/*
 * Exposes a COM-visible dialog control that forwards each call to a single proxy dialog chosen by
 * function kind. SetParameter must come first. On first use it creates the proxy through
 * ProxyDialogFactory. Every other method throws RemotingException while no proxy exists.
 * PShowDialog disposes and drops the proxy after showing it, so SetParameter has to run again
 * before the control is used a second time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using ProExcelFormOcxLib;
using VeldaLor.Util;
using VeldaLor.RemoteLw;
using VeldaLor.OCXDefine;
using VeldaLor.Factory;


namespace VeldaLor
{
	/// <summary>
	/// AutoDual exposes the class's public members to COM through a dual interface, and the ProgId
	/// is the name COM clients create it by.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ProgId("VeldaLor.COMProxyDialogControl"), ComVisible(true)]
	public class COMProxyDialogControl : VeldaLor.IRemoteFormDialogForExcel
	{
		private RLw lw = new RLw("COMProxyDialogControl");	
		private ProxyWithSelectRegionDialog m_ProxyDlgCtrl = null;

		~COMProxyDialogControl ()
		{
			m_ProxyDlgCtrl = null;
		}

		#region IRemoteFormDialogControl

		/// <summary>
		/// Sets the parameter.
		/// </summary>
		/// <param name="form_range_info"></param>
		public void SetParameter(FormRangeInfoClass form_range_info)
		{
			if (m_ProxyDlgCtrl == null)
			{
				// An existing proxy is kept, so a later SetParameter with a different FuncKind
				// still goes to the first proxy. An int with no matching member, such as 9, gets
				// the factory's default proxy.
				m_ProxyDlgCtrl = ProxyDialogFactory.Create((tagFunctionKindEnum)form_range_info.FuncKind);
			}

			m_ProxyDlgCtrl.SetParameter(form_range_info);
		}

		/// <summary>
		/// Adds the parameter string.
		/// </summary>
		/// <param name="property_name"></param>
		/// <param name="property_value"></param>
		public void AddParameterString(String property_name, String property_value)
		{
			if (m_ProxyDlgCtrl == null)
			{
				throw new RemotingException(RemoteBaseStringManager.GetString ("VeldaLor.COMProxyDialogControl.CannotSpecify"));
			}
			
			m_ProxyDlgCtrl.AddParameterString(property_name, property_value);
		}

		/// <summary>
		/// Gets the parameter string.
		/// </summary>
		/// <param name="property_name"></param>
		/// <returns></returns>
		public string GetParameterString(String property_name)
		{
			if (m_ProxyDlgCtrl == null)
			{
				throw new RemotingException(RemoteBaseStringManager.GetString ("VeldaLor.COMProxyDialogControl.CannotSpecify"));
			}

			return m_ProxyDlgCtrl.GetParameterString(property_name);
		}

		/// <summary>
		/// Shows the dialog.
		/// </summary>
		/// <returns></returns>
		public int PShowDialog()
		{
			if (m_ProxyDlgCtrl == null)
			{
				throw new RemotingException(RemoteBaseStringManager.GetString ("VeldaLor.COMProxyDialogControl.CannotSpecify"));
			}

			int result = m_ProxyDlgCtrl.PShowDialog();

			// If the proxy's PShowDialog throws, these two steps are skipped and the proxy stays
			// set.
			m_ProxyDlgCtrl.Dispose();
			m_ProxyDlgCtrl = null;
			return result;
		}

		/// <summary>
		/// Sets the excel application.
		/// </summary>
		/// <param name="eapli"></param>
		public void SetExcelApplication(Object eapli)
		{			
			if (m_ProxyDlgCtrl == null)
			{
				throw new RemotingException(RemoteBaseStringManager.GetString ("VeldaLor.COMProxyDialogControl.CannotSpecify"));
			}

			m_ProxyDlgCtrl.SetExcelApplication(eapli);
		}

		#endregion IRemoteFormDialogForExcel

	}
}
