/*
 * Forwards progress calls to one IProgressReport held in static fields, so every caller in the
 * process shares it. Initialize clears all fields and attaches a reporter. BeginProgress,
 * SetNextPhase and EndProgress then pass through to it, and EndProgress detaches it. While no
 * reporter is attached, every call does nothing and ProgressValue reads 0.
 */
namespace DalmeVik.Config.Items
{
    public class ProgressReporter
    {
        private static IProgressReport _IProgress;
        private static int _Rate;
        private static float _IncreaseRate;
        private static float _Value;
        private static int _StartValue;

        public static int Rate
        {
            get { return _Rate; }
            private set { _Rate = value; }
        }

        public static float IncreaseRate
        {
            get { return _IncreaseRate; }
            set { _IncreaseRate = value; }
        }

        public static float Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public static int StartValue
        {
            get { return _StartValue; }
            private set { _StartValue = value; }
        }

        public static int ProgressValue
        {
            get
            {
                if (_IProgress == null)
                {
                    return 0;
                }
                return _IProgress.GetProgressValue();
            }
            set
            {
                if (_IProgress == null)
                {
                    return;
                }
                _IProgress.SetProgressValue(value);
            }
        }

        private static void Initialize()
        {
            _IProgress = null;
            _Rate = 0;
            _IncreaseRate = 0;
            _Value = 0;
            _StartValue = 0;
        }

        public static void Initialize(IProgressReport iProgress)
        {
            Initialize();
            _IProgress = iProgress;
        }

        public static void BeginProgress(string comment)
        {
            BeginProgress(comment, 0);
        }

        public static void BeginProgress(string comment, int rate)
        {
            if (_IProgress != null)
            {
                _IProgress.BeginProgress(comment);
                // Rate is stored only when a reporter is attached; otherwise it keeps its old
                // value.
                ProgressReporter.Rate = rate;
            }
        }

        public static void SetNextPhase(string comment)
        {
            SetNextPhase(comment, 0);
        }

        public static void SetNextPhase(string comment, int rate)
        {
            if (_IProgress != null)
            {
                _IProgress.SetNextPhase(comment);
                ProgressReporter.IncreaseRate = 0;
                ProgressReporter.Value = 0.0F;
                // This is read after the reporter's own SetNextPhase, so StartValue is the
                // progress value as the new phase begins, while IncreaseRate and Value restart
                // from 0.
                ProgressReporter.StartValue = ProgressValue;
                ProgressReporter.Rate = rate;
            }
        }

        public static void EndProgress()
        {
            if (_IProgress != null)
            {
                _IProgress.EndProgress();
            }
            // Only the reporter is dropped; Rate, IncreaseRate, Value and StartValue keep their
            // values until the next Initialize.
            _IProgress = null;
        }
    }
}
