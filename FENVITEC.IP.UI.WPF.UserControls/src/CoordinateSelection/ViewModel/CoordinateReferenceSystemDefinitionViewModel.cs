/*
 * Presents one coordinate reference system definition as a list item, with its description, a
 * tooltip and a selection flag the view can bind to.
 */
using FENVITEC.IP.CoordinateConversion;
using System;
using System.ComponentModel;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel
{
  public class CoordinateReferenceSystemDefinitionViewModel: INotifyPropertyChanged
  {
    #region Constructors

    public CoordinateReferenceSystemDefinitionViewModel(CoordinateReferenceSystemDefinition definition)
    {
      this.Definition = definition;
    }

    #endregion Constructors

    #region Properties

    public string Description => this.Definition.Description;

    /// <summary>
    /// Description, a line break, then the id in angle brackets and the definition text, e.g.
    /// description "A", id 7 and definition "D" give "A", newline, "&lt;7&gt; D".
    /// </summary>
    public string Tooltip => string.Format("{0}{1}<{2}> {3}",
        this.Definition.Description,
        Environment.NewLine,
        this.Definition.Id,
        this.Definition.Definition);

    public bool IsSelected
    {
      get => this.isSelected;
      set
      {
        // Assigning the same value raises no notification.
        if (value == this.isSelected)
        {
          return;
        }

        this.isSelected = value;
        this.OnPropertyChanged("IsSelected");
      }
    }

    #endregion Properties

    #region Internal Properties
    /// <summary>
    /// Internal so the selector view model can compare, install and save the underlying
    /// definitions.
    /// </summary>
    internal CoordinateReferenceSystemDefinition Definition { get; private set; }

    #endregion Internal

    #region INotifyPropertyChanged Implementation

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion INotifyPropertyChanged Implementation
    #region Private Fields

    private bool isSelected;

    #endregion Private Fields

  }
}
