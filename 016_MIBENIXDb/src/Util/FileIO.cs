/*
 * Copies a file, overwriting the target, and turns framework file errors into the project's NPJDB
 * exception types.
 */
using System;
using System.IO;
using MIBENIXDb.Exceptions;

namespace MIBENIXDb.Util{
public class FileIO{
	public static void Copy(string sourceFileName,string destFileName) {
		try {
			// The catch order matters. FileNotFoundException, DirectoryNotFoundException and
			// PathTooLongException derive from IOException, so they must come before it, and every
			// specific type must come before Exception.
			File.Copy(sourceFileName,destFileName,true);
		}

		// 書き込み先のアクセス関係で
		catch(UnauthorizedAccessException e) {
			throw new NPJDBSourceFileNameException("",e);
		}

		// 書き込み先の文字列が無効
		catch(ArgumentException e) {	
			throw new NPJDBInvalidFilePathException("",e);
		}

		// パスが長すぎる
		catch(PathTooLongException e) {
			throw new NPJDBFilePathTooLongException("",e);
		}

		// 指定経路が存在しない
		catch(DirectoryNotFoundException e) {
			throw new NPJDBInvalidFilePathException("",e);
		}

		// 入力に渡されたファイルのパスが有効でない
		catch(FileNotFoundException e) {
			throw new NPJDBSourceFileNameException("",e);
		}

		// パス書式が正しくない or サポートされていない
		catch(NotSupportedException e) {
			throw new NPJDBInvalidFilePathException("",e);
		}

		// IOException
		catch(IOException e) {
			NPJDBException.IOExceptionToNPJDBException(e);		
		}

		// 上記で定義されているもの以外
		catch(Exception e) {
			throw new NPJDBException("",e);
		}

	}
}
}//namespace
