/*
 * Contract for reporting a long task in named phases, with a percent value that can be read and
 * set.
 */
namespace DalmeVik.Config.Items
{
	/// <summary>
	/// IProgressReport 的摘要描述。
	/// </summary>
	public interface IProgressReport
	{
		void BeginProgress(string comment);
		void SetNextPhase(string comment);
		int GetProgressValue();
		void SetProgressValue(int percent);
		void EndProgress();
	}
}
