/*
 * One row of a query: a chosen class, one of its properties, an operator on that property, and an
 * operand text. The chosen objects come from the main window model's EntityFrameworkStructure and
 * are XmlIgnore'd, so only the name strings, Operand and IsChecked are serialized.
 * UpdateNonSerializableProperties rebuilds the objects from those names. Choices cascade: a new
 * class clears the property and operator, and a new property clears the operator.
 */
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel {

    public class QueryTerm : NotificationObject {
        private MainWindowViewModel _mainWindowViewModel;
        private EntityFrameworkStructure _entityFrameworkStructure;

        private EntityFrameworkClass _selectedClass;
        private EntityFrameworkProperty _selectedProperty;
        private EntityFrameworkOperator _selectedOperator;

        private string _entity;
        private string _property;
        private string _operator;
        private string _operand;

        [XmlIgnore]
        public DelegateCommand AddRowCommand { get; private set; }

        [XmlIgnore]
        public DelegateCommand RemoveRowCommand { get; private set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. A term built this way has no main
        /// window model until MainWindowViewModel is set, and AddRow, RemoveRow and CanRemoveRow
        /// all use that model.
        /// </summary>
        public QueryTerm() {
            InitializeCommands();
        }

        /// <summary>
        /// Assigns the fields directly, so it raises no notifications and does not restore
        /// selections from stored names, unlike the MainWindowViewModel setter.
        /// </summary>
        public QueryTerm(MainWindowViewModel mainWindowViewModel) : this() {
            _mainWindowViewModel = mainWindowViewModel;
            _entityFrameworkStructure = MainWindowViewModel.EntityFrameworkStructure;
        }

        [XmlIgnore]
        public MainWindowViewModel MainWindowViewModel {
            get { return _mainWindowViewModel; }
            set {
                _mainWindowViewModel = value;
                RaisePropertyChanged(() => MainWindowViewModel);
                // Assigning the structure here is what restores the selected objects from Entity,
                // Property and Operator, for example after deserialization.
                EntityFrameworkStructure = _mainWindowViewModel.EntityFrameworkStructure;
            }
        }

        [XmlIgnore]
        public EntityFrameworkStructure EntityFrameworkStructure {
            get { return _entityFrameworkStructure; }
            set {
                _entityFrameworkStructure = value;
                RaisePropertyChanged(() => EntityFrameworkStructure);
                UpdateNonSerializableProperties();
            }
        }

        [XmlIgnore]
        public EntityFrameworkClass SelectedClass {
            get { return _selectedClass; }
            set {
                _selectedClass = value;
                RaisePropertyChanged(() => SelectedClass);
                if (_selectedClass != null)
                    Entity = _selectedClass.Name;
                // These resets null only the objects. Property and Operator strings are written
                // only for non-null selections, so they survive and the lookups in
                // UpdateNonSerializableProperties can still match them after SelectedClass is set.
                SelectedProperty = null;
                SelectedOperator = null;
            }
        }

        [XmlIgnore]
        public EntityFrameworkProperty SelectedProperty {
            get { return _selectedProperty; }
            set {
                _selectedProperty = value;
                RaisePropertyChanged(() => SelectedProperty);
                if (_selectedProperty != null)
                    Property = _selectedProperty.Name;
                SelectedOperator = null;
            }
        }

        [XmlIgnore]
        public EntityFrameworkOperator SelectedOperator {
            get { return _selectedOperator; }
            set {
                _selectedOperator = value;
                RaisePropertyChanged(() => SelectedOperator);
                if (_selectedOperator != null)
                    Operator = _selectedOperator.Name;
            }
        }

        public string Entity {
            get { return _entity; }
            set {
                _entity = value;
                RaisePropertyChanged(() => Entity);
            }
        }

        public string Property {
            get { return _property; }
            set {
                _property = value;
                RaisePropertyChanged(() => Property);
            }
        }

        public string Operator {
            get { return _operator; }
            set {
                _operator = value;
                RaisePropertyChanged(() => Operator);
            }
        }

        public string Operand {
            get { return _operand; }
            set {
                _operand = value;
                RaisePropertyChanged(() => Operand);
            }
        }

        private bool _isChecked = true;
        public bool IsChecked {
            get { return _isChecked; }
            set {
                _isChecked = value; 
                RaisePropertyChanged(()=>IsChecked);
            }
        }

        private void InitializeCommands() {
            AddRowCommand = new DelegateCommand(AddRow, CanAddRow);
            RemoveRowCommand = new DelegateCommand(RemoveRow, CanRemoveRow);
        }

        public void AddRow() {
            MainWindowViewModel.AddRow(this);
        }

        public bool CanAddRow() {
            return true;
        }

        public void RemoveRow() {
            MainWindowViewModel.RemoveRow(this);
        }

        /// <summary>
        /// Keeps at least one row, since removal is allowed only while the main model holds more
        /// than one term.
        /// </summary>
        public bool CanRemoveRow() {
            if (MainWindowViewModel.QueryTerms.Count > 1)
                return true;
            return false;
        }

        /// <summary>
        /// Stored names alone do not count: the three objects must be resolved and the operand must
        /// be non-empty.
        /// </summary>
        public bool IsValid() {
            if (SelectedClass == null ||
                SelectedProperty == null ||
                SelectedOperator == null ||
                string.IsNullOrEmpty(Operand))
                return false;
            return true;
        }

        private void UpdateNonSerializableProperties() {
            // Trace: with stored names for class and property, setting SelectedClass nulls both
            // selections, but Property still holds its name, so the next lookup succeeds. A name
            // missing from the structure yields null and ends the chain, and with duplicate names
            // the first match wins.
            SelectedClass = EntityFrameworkStructure.FlattenedClasses.Where(x => x.Name == Entity).FirstOrDefault();
            if (SelectedClass != null)
                SelectedProperty = SelectedClass.Properties.Where(x => x.Name == Property).FirstOrDefault();
            if (SelectedProperty != null)
                SelectedOperator = SelectedProperty.Operators.Where(x => x.Name == Operator).FirstOrDefault();
        }
    }
}
