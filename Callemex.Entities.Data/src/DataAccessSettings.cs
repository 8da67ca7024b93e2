using Callemex.ServiceModel.Contracts.Service;

namespace Callemex
{
    /// <summary>
    /// 设定数据访问、逻辑过程中的数据处理方式
    /// </summary>
    public class DataAccessSettings
    {

        /// <summary>
        /// Starts with the default handler, so error handling is in place before any caller sets
        /// one.
        /// </summary>
        private IDataAccessErrorHandler _dataAccessErrorHandler = new DataAccessErrorHandler();

        /// <summary>
        /// Defaults to true; readers get tracked entities unless a caller turns this off.
        /// </summary>
        private bool _changeTrackingForRead = true;

        private DataChangedNotificationHandler _dataChangedNotificationHandler;

        /// <summary>
        /// Processes the run time exception.
        /// </summary>
        /// <value>
        /// The data access error handler.
        /// </value>
        public IDataAccessErrorHandler DataAccessErrorHandler
        {
            get
            {
                return _dataAccessErrorHandler;
            }
            set
            {
                _dataAccessErrorHandler = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [change tracking for read].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [change tracking for read]; otherwise, <c>false</c>.
        /// </value>
        public bool ChangeTrackingForRead
        {
            get
            {                
                return _changeTrackingForRead;
            }
            set
            {
                _changeTrackingForRead = value;
            }
        }

        /// <summary>
        /// 全局的数据访问修改通知
        /// </summary>
        /// <value>The data changed notification handler.</value>
        public DataChangedNotificationHandler DataChangedNotificationHandler
        {
            get
            {
                // Created lazily on first read, so the getter never returns null even if nothing
                // was ever assigned.
                if (_dataChangedNotificationHandler.IsNull())
                {
                    _dataChangedNotificationHandler = new DataChangedNotificationHandler();
                }
                return _dataChangedNotificationHandler;
            }
            // Only this assembly can replace the handler; outside callers share the one instance
            // that the getter creates.
            internal set
            {
                _dataChangedNotificationHandler = value;
            }
        }

        /// <summary>
        ///Gets and sets formatiton top import mode setting
        /// </summary>
        /// <value>The formation top import setting.</value>
        public FormationTopImportMode FormationTopImportSetting { get; set; }
    }
}
