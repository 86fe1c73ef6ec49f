/*
 * Writes timestamped log lines to a .log file and "driver,status" lines to a .sts file, both in a
 * given directory. Each file is opened only when its flag passed to the constructor is false, and
 * every write method checks the same flag. Because the flag is checked each time, calls on a
 * disabled output do nothing. StartDriver, StartLanguage, EndLanguage and EndDriver track a
 * nesting level in _numIndent, and Close must be called so the buffered writers are flushed to
 * disk.
 */
using System;
using System.IO;

using UpdatePlcInfo.Resources;

namespace UpdatePlcInfo
{
	/// <summary>
	/// ログファイル処理クラス
	/// </summary>
	public class Logger
	{
		private StreamWriter _writer; 
		private StreamWriter _writer2;
		private int _numIndent = 0; 
		private bool  _logMode = true;
		private bool  _stsMode = true;

		#region インスタンス生成関係
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dir">ログファイル出力ディレクトリ</param>
		/// <param name="logMode">ログ有無指示</param>
		/// <param name="stsMode">状態ファイル有無指示</param>
		public Logger(string dir, bool logMode, bool stsMode)
		{
			_logMode = logMode;
			_stsMode = stsMode;
			// The file is named after the namespace, e.g. dir\UpdatePlcInfo.log, and
			// FileMode.Create truncates any file left by an earlier run.
			if ( !logMode )
			{
				string path  = string.Format("{0}\\{1}.log", dir, this.GetType().Namespace);
				FileStream stream = File.Open( path, FileMode.Create );
				_writer      = new StreamWriter( stream );
			}
			if ( !stsMode )
			{
				string  path = string.Format("{0}\\{1}.sts", dir, this.GetType().Namespace);
				FileStream stream = File.Open( path, FileMode.Create );
				_writer2     = new StreamWriter( stream );
			}
		}

		/// <summary>
		/// ログファイルとステータスファイルのストリームを閉じる
		/// </summary>
		public void Close()
		{
			// Each writer is closed only when its flag shows it was opened, which matches the
			// checks in the constructor.
			if ( !_logMode )
			{
				_writer.Close();
			}
			if ( !_stsMode )
			{
				_writer2.Close();
			}
		}
		#endregion

		#region 一般メソッド
		/// <summary>
		/// 言語処理の開始
		/// </summary>
		/// <param name="langName">言語名</param>
		public void StartLanguage( string langName )
		{
			if ( !_logMode )
			{
				Put( string.Format("{0}={1}", ConstValue.CaptionLanguage, langName) );
				// The levels are 0 outside a driver, 1 inside a driver and 2 inside a language.
				// EndLanguage returns the level to 1, and EndDriver returns it to 0.
				_numIndent = 2;
			}
		}

		/// <summary>
		/// ドライバ処理の開始
		/// </summary>
		/// <param name="driverName">ドライバ(DLL)名</param>
		public void StartDriver( string driverName )
		{
			if ( !_logMode )
			{
				Put( string.Format("{0}={1}", ConstValue.CaptionDriver, driverName) );
				_numIndent = 1;
			}
		}

		/// <summary>
		/// 言語処理の終了
		/// </summary>
		public void EndLanguage()
		{
			if ( !_logMode )
			{
				_numIndent = 1;
			}
		}

		/// <summary>
		/// ドライバ処理の終了
		/// </summary>
		public void EndDriver()
		{
			if ( !_logMode )
			{
				_numIndent = 0;
			}
		}

		/// <summary>
		/// メッセージのログ出力
		/// </summary>
		/// <param name="text">出力メッセージ</param>
		public void Put( string text )
		{
			if ( !_logMode )
			{
				_writer.WriteLine( string.Format("{0} {1}{2}", this.DateAndTime, this.Indent , text) );
			}
		}

		/// <summary>
		/// ドライバの処理状態をログファイル出力
		/// </summary>
		/// <param name="driverName">ドライバ(DLL)名</param>
		/// <param name="status">ステータス</param>
		public void PutStatus( string driverName, StatusCode status )
		{
			if ( !_stsMode )
			{
				// Writes one comma-separated line per call, such as "name,EnumMemberName", using
				// the StatusCode's ToString text.
				_writer2.WriteLine( string.Format("{0},{1}", driverName, status.ToString()) );
			}
		}

		/// <summary>
		/// 現在の年月日時刻文字列
		/// </summary>
		private string DateAndTime
		{
			get
			{
				// Uses local time with a 24-hour clock and zero-padded fields.
				return string.Format( "{0:yyyy-MM-dd HH:mm:ss}", System.DateTime.Now );
			}
		}

		/// <summary>
		/// インデント文字列
		/// Compact Frameworkでは空白文字列返却
		/// </summary>
		private string Indent
		{
			get
			{
				string indentation = string.Empty;
				for ( int i = 0;  i < _numIndent;  i++ )
				{
				}
				return indentation ;
			}
		}
		#endregion
	}
}
