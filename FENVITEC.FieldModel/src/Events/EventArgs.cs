/*
 * Event argument types for model node notifications and for settings changes. The four node event
 * classes add nothing to their shared base, which carries a ModelSettings instance passed at
 * construction and only readable afterwards. Separate types let handlers be declared per event.
 */
using FENVITEC.FieldModel.Settings;
using System;

namespace FENVITEC.FieldModel.Events
{
  public class BaseModelNodeEventArgs : EventArgs
  {
    public ModelSettings ModelSettings { get; private set; }
    public BaseModelNodeEventArgs(ModelSettings modelSettings)
    {
      ModelSettings = modelSettings;
    }
  }

  public class ModelNodeChildAddedEventArgs : BaseModelNodeEventArgs
  {
    public ModelNodeChildAddedEventArgs(ModelSettings modelSettings)
      : base(modelSettings)
    { }
  }

  public class ModelNodeChildRemovedEventArgs : BaseModelNodeEventArgs
  {
    public ModelNodeChildRemovedEventArgs(ModelSettings modelSettings)
      : base(modelSettings)
    { }
  }

  public class ModelNodeRemovedEventArgs : BaseModelNodeEventArgs
  {
    public ModelNodeRemovedEventArgs(ModelSettings modelSettings)
      : base(modelSettings)
    { }
  }

  public class ModelNodeUpdatedEventArgs : BaseModelNodeEventArgs
  {
    public ModelNodeUpdatedEventArgs(ModelSettings modelSettings)
      : base(modelSettings)
    { }
  }

  /// <summary>
  /// Carries a single value of type T, set once at construction.
  /// </summary>
  public class SettingsChangedEventArgs<T> : EventArgs
  {
    public T Value { get; private set; }
    public SettingsChangedEventArgs(T value )
    {
      this.Value = value;
    }
  }
}
