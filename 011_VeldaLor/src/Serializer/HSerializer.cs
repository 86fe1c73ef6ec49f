/*
 * Converts a Hashtable to and from bytes with BinaryFormatter, in the same way as DSerializer.
 * Every key and value in the table must be serializable for ToByteBuffer to succeed, and ToObject
 * must run where the same types are available.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


using System.Windows.Forms;
using VeldaLor.Util;

/// *************************************
/// バイナリ形式でシリアライズ→必ず同じマシン（のように環境のClass）でDeserializeしなければならない

namespace VeldaLor.Serializer
{
	public class HSerializer
	{
		public HSerializer()
		{
		}

        public static byte[] ToByteBuffer(Hashtable ht)
        {
            // バイナリ形式でシリアライズする メソッド
            BinaryFormatter bf = new BinaryFormatter();

            // IO.メモリーストリーム を生成する インスタンス
            MemoryStream memory_stream = new MemoryStream();

            // バイナリ形式のファイルを生成し、 シリアライズ  させる。
            bf.Serialize(memory_stream, ht);
            // メモリストリームの byte[] を作る
            byte[] buffer = new byte[memory_stream.Length];

            // ストリームに書かれている　バイナリを　bytes でゲットする し
            buffer = memory_stream.ToArray();

            // memory_stream をクローズ
            memory_stream.Close();
            // The array returned is the copy made by ToArray, not the empty one allocated before
            // it.
            return buffer;
        }

        public static Hashtable ToObject(byte[] buffer)
        {
            // This empty table is the result after any caught failure; when the bytes hold some
            // other type, "as" yields null instead.
            Hashtable ret_ht = new Hashtable();

            // バイナリ形式でシリアライズを行うメソッド
            BinaryFormatter bf = new BinaryFormatter();

            // メモリーストリーム を生成 する。
            MemoryStream memory_stream = new MemoryStream();

            // Streamに buffer書き込んで
            memory_stream.Write(buffer, 0, buffer.Length);
            // Write left the position at the end, so the reset inside this block is what lets
            // Deserialize read from the first byte.
            try
            {
                // ストリームの位置を先頭に戻す
                memory_stream.Position = 0;

                // デシリアライズする
                // オブジェクトを返すので、Hashtable型に変換してリターン
                ret_ht = bf.Deserialize(memory_stream) as Hashtable;

                // memory_steam をクローズ
                memory_stream.Close();
            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
                MessageBox.Show(e.StackTrace);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                MessageBox.Show(e.StackTrace);
            }
            catch
            {
                // This catch handles only throws that are not Exception objects and shows a
                // localized text looked up by key.
                MessageBox.Show(RemoteBaseStringManager.GetString("VeldaLor.Serializer.UnknownError"));
            }

            return ret_ht;
        }
	}
}
