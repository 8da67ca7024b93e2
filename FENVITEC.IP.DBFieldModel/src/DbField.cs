using System.Linq;
using FENVITEC.FieldModel;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.DBFieldModel
{
    #region DbField

    /// <summary>
    /// The <see cref="DbField"/> class derives from the <see cref="FieldModelBase"/> class to extend the field model to require and work with an IP database
    /// </summary>
    public class DbField : FieldModelBase
    {
        #region Fields

        private IDatabase _database;

        #endregion

        public DbField()
        {
        }

        #region Construtors

        /// <summary>
        /// Initializes a new instance of the <see cref="DbField"/> class.
        /// </summary>
        /// <param name="database">The database.</param>
        public DbField(IDatabase database) : this()
        {
            _database = database;
        }

        #endregion

        #region Overrides of FieldModelBase

        /// <summary>
        /// Initialises this instance of the <see cref="DbField"/>.
        /// </summary>
        /// <param name="modelSettings">The <see cref="ModelSettings"/> used to pass in required settings values.</param>
        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);

            // A database passed to the constructor is used as is; otherwise one is created and
            // connected from DbModelSettings.
            if (_database == null)
            {
                InitialiseDataBase(modelSettings);
            }

            LoadWells(modelSettings);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Initialises the data base.
        /// </summary>
        /// <param name="modelSettings">The <see cref="ModelSettings" />.</param>
        private void InitialiseDataBase(ModelSettings modelSettings)
        {

            // Settings must be DbModelSettings or the cast throws.
            var settings = (DbModelSettings)modelSettings;
            _database = new FenleVexAPI().GetService<IDatabaseFactory>().CreateDatabase(settings.DataBaseLocation);
            _database.Connect();
        }

        /// <summary>
        /// Loads the wells as DbWells and adds them to the collection.
        /// </summary>
        /// <param name="settings">The model settings <see cref="ModelSettings"/>.</param>
        private void LoadWells(ModelSettings settings)
        {
            // Every well in the database becomes a DbWell under this field's id.
            foreach (var ipWell in _database.Wells)
            {
                var dbWell = new DbWell(FieldID,ipWell);
                AddWell(dbWell);
            }
        }

        public override IFieldModel ShallowCopy()
        {
           // The copy shares the same database object rather than opening a new one.
           var fieldCopy = new DbField(_database);
            fieldCopy.ModelSettings = ModelSettings;
            fieldCopy.DepthUnitSymbol = DepthUnitSymbol;
            return fieldCopy;
        }

        public override void ClearData()
        {
            // Only unsubscribes from events; wells and the database are left as they are.
            UnsubscribeFromEvents();
        }
        #endregion
    }
    #endregion
}
