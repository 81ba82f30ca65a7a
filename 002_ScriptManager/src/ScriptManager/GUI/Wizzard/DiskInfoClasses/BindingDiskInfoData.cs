/*
 * Wraps a LogicalDisksInfo for list binding. It turns the byte-based free-space limit into a whole
 * percent of total size and writes percent edits back as bytes. Notify reads and writes through to
 * the wrapped object, and the other properties only read from it.
 */
using System.ComponentModel;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.Wizzard.DiskInfoClasses {
    public class BindingDiskInfoData : INotifyPropertyChanged {
        public BindingDiskInfoData(LogicalDisksInfo ldi, bool enableElement = true) {
            EnableItem = enableElement;
            _logicalDisksInfo = ldi;
            // The limit as a percent of total size, rounded half up by adding 0.5 before
            // truncating: 25.4 becomes 25 and 25.6 becomes 26.
            var value = ((double) _logicalDisksInfo.AvailableSpaceLimit*100)/(double) _logicalDisksInfo.TotalSize;
            _percentLimit = (int)(value + 0.5);
            // Clamped to 1..99, the same range as the percent spinner, so a limit of 0.3% rounds
            // to 0 and is stored as 1.
            if (_percentLimit < 1) {
                _percentLimit = 1;
            }else if( _percentLimit > 99) {
                _percentLimit = 99;
            }
        }

        private LogicalDisksInfo _logicalDisksInfo;
        private int _percentLimit;

        public bool EnableItem { get; set; }

        public string DiskName {
            get { return _logicalDisksInfo.DiskName + ":"; }
        }

        public long TotalDiskSpace {
            get { return _logicalDisksInfo.TotalSize; }
        }

        public long AvalDiskSpace {
            get { return _logicalDisksInfo.AvailableSize; }
        }

        public bool Notify {
            get { return _logicalDisksInfo.UseNotify; }
            set { _logicalDisksInfo.UseNotify = value; }
        }

        public int PercentLimit {
            get { return _percentLimit; }
            set {
                _percentLimit = value;
                // Integer division drops the remainder before multiplying, so a 1,050-byte disk at
                // 10% gives (1050/100)*10 = 100 bytes.
                var nonValueLimit = (_logicalDisksInfo.TotalSize/100)*value;
                _logicalDisksInfo.AvailableSpaceLimit = nonValueLimit;
            }
        }

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if(handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
