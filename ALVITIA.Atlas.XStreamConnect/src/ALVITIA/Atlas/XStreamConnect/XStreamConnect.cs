using System;
using System.Collections.Generic;
using ALVITIA.Atlas.XStreamConnect.Adapter;
using ALVITIA.Atlas.XStreamConnect.Common.Adapter;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;
using ALVITIA.Atlas.XStreamConnect.Common.EventHandler;
using System.IO;
using ALVITIA.Atlas.XStreamConnect.Common;
using Newtonsoft.Json;
using ALVITIA.Atlas.XStreamConnect.UI;
using System.Linq;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using Core;

namespace ALVITIA.Atlas.XStreamConnect
{
  /// <summary>
  /// This class represent interface to access stored connection information.
  /// </summary>
  public class XStreamConnect
  {
    private static XStreamConnect _xStreamConnect;

    private static ALVITIA.XStreamConnect.Public.Enums.ThemeType _theme;

    private static bool _prefillPasswordOnEdit;
    private System.EventHandler<ConnectionUpdatedEventArgs> _connectionUpdated;

    private System.EventHandler<TransferStateChangedEventArgs> _transferStateChanged;
    private System.EventHandler<TransferStateChangingEventArgs> _transferStateChanging;
    private System.EventHandler<DataDispatchEventArgs> _dataDispatch;
    private System.EventHandler<ExceptionOccurredEventArgs> _exceptionOccurred;

    private static ELogIndexDirection _defaultLogIndexDirection;
    private static EIndexType _defaultLogIndexType;

    private List<WITSMLAdapterBase> _connections;
    
    /// <summary>
    /// Constructor
    /// </summary>
    private XStreamConnect()
    {
      _connections = new List<WITSMLAdapterBase>();
    }

    /// <summary>
    /// This event is triggered when connection data is changed.
    /// </summary>
    public event EventHandler<ConnectionUpdatedEventArgs> OnConnectionUpdated
    {
      add { _connectionUpdated += value; }
      remove { _connectionUpdated -= value; }
    }

    /// <summary>
    /// This event is triggered when there is a transfer state changed.
    /// </summary>
    public event EventHandler<TransferStateChangedEventArgs> OnTransferStateChanged
    {
      add { _transferStateChanged += value; }
      remove { _transferStateChanged -= value; }
    }

    /// <summary>
    /// This event is triggered when a transfer state is changing.
    /// </summary>
    public event EventHandler<TransferStateChangingEventArgs> OnTransferStateChanging
    {
      add { _transferStateChanging += value; }
      remove { _transferStateChanging -= value; }
    }

    /// <summary>
    /// This event is triggered when the data from the server arrives at your computer.
    /// </summary>
    public event EventHandler<DataDispatchEventArgs> OnDataDispatched
    {
      add { _dataDispatch += value; }
      remove { _dataDispatch -= value; }
    }

    /// <summary>
    /// This event is triggered when there is an exception.
    /// </summary>
    public event EventHandler<ExceptionOccurredEventArgs> OnExceptionOccurred
    {
      add { _exceptionOccurred += value; }
      remove { _exceptionOccurred -= value; }
    }

    /// <summary>
    /// Get instance of XStreamConnect.
    /// </summary>
    /// <returns></returns>
    public static XStreamConnect GetInstance()
    {
      // The single instance is created lazily and kept for the life of the process; the static
      // settings are shared by all callers. Every overload of GetInstance comes through here, but
      // prefill, theme and log index defaults are reset only when the instance is created, so a
      // later parameterless call keeps settings made by an earlier overload.
      if (_xStreamConnect == null)
      {
        _prefillPasswordOnEdit = false;
        _theme = ALVITIA.XStreamConnect.Public.Enums.ThemeType.Default;
        _defaultLogIndexDirection = ELogIndexDirection.Decreasing;
        _defaultLogIndexType = EIndexType.DateTime;
        _xStreamConnect = new XStreamConnect();
      }
      return _xStreamConnect;
    }

    /// <summary>
    /// Get instance of XStreamConnect with a theme.
    /// This method is provided for backward compatibility.
    /// Please use the new method with specified default log index direction and type.
    /// </summary>
    /// <param name="theme"></param>
    /// <param name="prefillPasswordOnEdit"></param>
    /// <returns></returns>
    public static XStreamConnect GetInstance(ALVITIA.XStreamConnect.Public.Enums.ThemeType theme, bool prefillPasswordOnEdit = false)
    {
      // The base GetInstance must run first because it resets the static settings when it creates
      // the instance; setting them after it is what makes these arguments take effect.
      XStreamConnect xStreamConnect = GetInstance();
      _prefillPasswordOnEdit = prefillPasswordOnEdit;
      _theme = theme;
      return xStreamConnect;
    }

    /// <summary>
    /// Get instance of XStreamConnect with default log index direction and type.
    /// This method is provided for backward compatibility.
    /// Please use the new method with specified theme and pre-fill setting.
    /// </summary>
    /// <param name="defaultLogIndexType">Default log index type.</param>
    /// <param name="defaultLogIndexDirection">Default log index direction.</param>
    /// <returns>XStreamConnect.</returns>
    public static XStreamConnect GetInstance(ELogIndexDirection defaultLogIndexDirection, EIndexType defaultLogIndexType)
    {
      // Must follow the base GetInstance call, which would otherwise overwrite these index
      // defaults with Decreasing and DateTime when it creates the instance.
      XStreamConnect xStreamConnect = GetInstance();
      _defaultLogIndexDirection = defaultLogIndexDirection;
      _defaultLogIndexType = defaultLogIndexType;
      return xStreamConnect;
    }
    
    /// <summary>
    /// GetInstance of XStreamConnect with theme, password setting, default log index type and direction.
    /// </summary>
    /// <param name="theme">Theme.</param>
    /// <param name="prefillPasswordOnEdit">Pre-fill password setting.</param>
    /// <param name="defaultLogIndexDirection">Default log index direction.</param>
    /// <param name="defaultLogIndexType">Default log index type.</param>
    /// <returns>XStreamConnect.</returns>
    public static XStreamConnect GetInstance(ALVITIA.XStreamConnect.Public.Enums.ThemeType theme
      , bool prefillPasswordOnEdit
      , ELogIndexDirection defaultLogIndexDirection
      , EIndexType defaultLogIndexType)
    {
      // Applies all four settings after the base GetInstance, so none of the earlier values
      // survive this call.
      XStreamConnect xStreamConnect = GetInstance();
      _prefillPasswordOnEdit = prefillPasswordOnEdit;
      _theme = theme;
      _defaultLogIndexDirection = defaultLogIndexDirection;
      _defaultLogIndexType = defaultLogIndexType;
      return xStreamConnect;
    }

    /// <summary>
    /// Change theme of UI
    /// </summary>
    /// <param name="theme"></param>
    public static void ChangeTheme(ALVITIA.XStreamConnect.Public.Enums.ThemeType theme)
    {
      // Only affects wizard windows opened after this call, because the theme is passed in when a
      // window is created.
      _theme = theme;
    }

    /// <summary>
    /// Get all connections information.
    /// </summary>
    public List<WITSMLAdapterBase> Connections
    {
      // Returns the live list, so callers see adds, removes and re-sorting as they happen.
      get { return _connections; }
    }

    /// <summary>
    /// Save configuration to a stream.
    /// </summary>
    /// <param name="s"></param>
    public void Save(Stream s)
    {
      // Only source id, config, global counters and connection id are persisted; index direction
      // and type are reapplied from the defaults on load.
      List<SerializableAdapter> serializableAdapters = new List<SerializableAdapter>();
      foreach (WITSMLAdapterBase connection in _connections)
      {
        serializableAdapters.Add(new SerializableAdapter()
        {
          SourceId = connection.SourceId,
          Config = connection.Config,
          GlobalCounters = connection.GlobalCounters,
          ConnectionId = connection.ConnectionId,
        });
      }

      // With no connections nothing is written, and the stream is not wrapped or closed; Load
      // treats such an empty stream as an empty list.
      if (serializableAdapters.Count > 0)
      {
        // Disposing the StreamWriter also closes the caller's stream.
        using (StreamWriter writer = new StreamWriter(s))
        {
          string json = JsonConvert.SerializeObject(serializableAdapters);
          writer.Write(json);
        }
      }
    }

    /// <summary>
    /// Load configuration from a stream. This will overwrite all existing configurations.
    /// </summary>
    /// <param name="s">The stream to load the configuration from</param>
    public void Load(Stream s)
    {
      // Running transfers are stopped before the list is replaced, so no old adapter keeps sending
      // data after a load.
      foreach (WITSMLAdapterBase conn in _connections)
      {
        conn.Stop();
      }

      // The list is cleared before reading, so an empty stream leaves no connections at all.
      _connections = new List<WITSMLAdapterBase>();
      using (StreamReader reader = new StreamReader(s))
      {
        string json = reader.ReadToEnd();
        if (string.IsNullOrEmpty(json))
        {
          return;
        }

        List<SerializableAdapter> serializableAdapterList = JsonConvert.DeserializeObject<List<SerializableAdapter>>(json);
        foreach (SerializableAdapter serializableAdapter in serializableAdapterList)
        {
          // A saved source id with no matching adapter in the registry gives null; that entry is
          // skipped, and reported only if the host has subscribed to exceptions.
          var connection = AdapterRegistry.CreateWITSMLAdapter(serializableAdapter.SourceId);
          if (connection == null)
          {
            if (_exceptionOccurred != null)
            {
              string msg = string.Format(Resources.ErrorConnectionIncompatible, serializableAdapter.Config.ConnectionName, serializableAdapter.SourceId);

              // The error is not fatal (false), and loading continues with the next entry.
              _exceptionOccurred(this, new ExceptionOccurredEventArgs(false, new System.Configuration.ConfigurationException(msg), serializableAdapter.Config.ConnectionName, ExceptionSource.XStreamConnect));
            }
            continue;
          }

          // The saved id is kept, so ids the host already holds still match after a reload.
          connection.ConnectionId = serializableAdapter.ConnectionId;
          connection.IndexDirection = _defaultLogIndexDirection;
          connection.IndexType = _defaultLogIndexType;
          connection.Config = serializableAdapter.Config;
          // Restores the counters saved with Save, so they carry on across a save and load.
          connection.SetGlobalCounters(serializableAdapter.GlobalCounters);
          // The connection's events are routed through this class so that data is sanitised and
          // everything reaches the host through one set of events.
          connection.DataDispatch += ConnectionDataDispatch;
          connection.ExceptionOccurred += ConnectionExceptionOccurred;
          connection.TransferStateChanged += ConnectionTransferStateChanged;
          connection.TransferStateChanging += ConnectionTransferStateChanging;

          _connections.Add(connection);
        }

        // Sorted by connection name; a missing adapter, config or name counts as an empty string,
        // so such entries sort first. CompareTo uses the current culture.
        _connections.Sort((c1, c2) =>
        {
          string firstConnectionName = c1 == null ? string.Empty : c1.Config == null ? string.Empty : c1.Config.ConnectionName == null ? string.Empty : c1.Config.ConnectionName;
          string secondConnectionName = c2 == null ? string.Empty : c2.Config == null ? string.Empty : c2.Config.ConnectionName == null ? string.Empty : c2.Config.ConnectionName;
          return firstConnectionName.CompareTo(secondConnectionName);
        });
      }
    }

    /// <summary>
    /// Start transfer.
    /// </summary>
    public void Start(List<Guid> connectionIds)
    {
      // A null or empty id list does nothing; ids with no matching connection are ignored.
      if (connectionIds != null && connectionIds.Count > 0)
      {
        WITSMLAdapterBase adapter;
        foreach (Guid connectionId in connectionIds)
        {
          adapter = _connections.FirstOrDefault(c => c.ConnectionId.Equals(connectionId));
          if (adapter != null)
          {
            adapter.Start();
          }
        }
      }
    }

    /// <summary>
    /// Stop transfer.
    /// </summary>
    public void StopAll()
    {
      if (Connections != null)
      {
        // Passes the ids of every current connection through Stop, so it follows the same rules as
        // stopping them one by one.
        Stop(Connections.Select(c=>c.ConnectionId).ToList());
      }
    }
    
    /// <summary>
    /// Stop transfer.
    /// </summary>
    public void Stop(List<Guid> connectionIds)
    {
      if (connectionIds != null && connectionIds.Count > 0)
      {
        WITSMLAdapterBase adapter;
        foreach (Guid connectionId in connectionIds)
        {
          adapter = _connections.FirstOrDefault(c => c.ConnectionId.Equals(connectionId));
          if (adapter != null)
          {
            adapter.Stop();
          }
        }
        // Runs only when at least one id was given, whether or not any id matched.
        GC.Collect();
      }
      
      
    }

    /// <summary>
    /// Reset transfer.
    /// </summary>
    public void Reset(List<Guid> connectionIds)
    {
      if (connectionIds != null && connectionIds.Count > 0)
      {
        WITSMLAdapterBase adapter;
        foreach (Guid connectionId in connectionIds)
        {
          adapter = _connections.FirstOrDefault(c => c.ConnectionId.Equals(connectionId));
          if (adapter != null)
          {
            adapter.Reset();
          }
        }
        // Runs only when at least one id was given, as in Stop.
        GC.Collect();
      }    
    }

    /// <summary>
    /// Delete a connection.
    /// </summary>
    public void Delete(List<Guid> connectionIds)
    {
      if (connectionIds != null && connectionIds.Count > 0)
      {
        WITSMLAdapterBase adapter;
        foreach (Guid connectionId in connectionIds)
        {
          adapter = _connections.FirstOrDefault(c => c.ConnectionId.Equals(connectionId));
          if (adapter != null)
          {
            // The transfer is stopped before the connection is dropped from the list, so it does
            // not go on running after deletion.
            adapter.Stop();
            bool res = _connections.Remove(adapter);
            if (_connectionUpdated != null)
            {
              // Raised once for each deleted connection, after removal, carrying the removed
              // adapter and its id.
              _connectionUpdated(this, new ConnectionUpdatedEventArgs((EConfigurationType)ConfigurationType.Deleted, adapter, adapter.ConnectionId));
            }
          }
        }
        GC.Collect();
      }
    }

    /// <summary>
    /// Edit an connection.
    /// </summary>
    public void EditConnection(Guid connectionId, List<RequestedDataDescription> RDDs, Window parentWindow = null)
    {
      // When no adapter plugins are registered, the user gets a message box and no wizard opens.
      if (IsValidate())
      {
        // Find returns null when the id is unknown, and that null is passed to the wizard as is.
        WITSMLAdapterBase connection = _connections.Find(c => c.ConnectionId.Equals(connectionId));
        using (ConnectionWizardWindow window = new ConnectionWizardWindow(connection, RDDs, _theme, _prefillPasswordOnEdit))
        {
          window.ConnectionExceptionOccurred += ConnectionExceptionOccurred;
          if (parentWindow != null)
          {
            window.Owner = parentWindow;
          }
          
          // Only a dialog closed with a true result changes the connection list; cancelling leaves
          // it untouched.
          if (window.ShowDialog() == true)
          {
            DoAddOrUpdateConnectionWork(window.EditedConnectionId, window.Connection);
          }
          // Unsubscribed so the disposed window holds no handler on this instance.
          window.ConnectionExceptionOccurred -= ConnectionExceptionOccurred;
        }
      }
    }

    /// <summary>
    /// Edit an connection with Winform parent window
    /// </summary>
    public void EditConnectionWithWinFormParent(Guid connectionId, List<RequestedDataDescription> RDDs, System.Windows.Forms.Form parentWindow = null)
    {
      if (IsValidate())
      {
        WITSMLAdapterBase connection = _connections.Find(c => c.ConnectionId.Equals(connectionId));
        using (ConnectionWizardWindow window = new ConnectionWizardWindow(connection, RDDs, _theme, _prefillPasswordOnEdit))
        {
          window.ConnectionExceptionOccurred += ConnectionExceptionOccurred;
          // Lets the WPF wizard receive keyboard input when opened from a Windows Forms
          // application.
          ElementHost.EnableModelessKeyboardInterop(window);
          if (parentWindow != null)
          {
            // A WPF window cannot take a Form as Owner directly, so the owner is set through the
            // native handle.
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(window);
            windowInteropHelper.Owner = parentWindow.Handle;
          }

          if (window.ShowDialog() == true)
          {
            DoAddOrUpdateConnectionWork(window.EditedConnectionId, window.Connection);
          }
          window.ConnectionExceptionOccurred -= ConnectionExceptionOccurred;
        }
      }
    }

    /// <summary>
    /// Create a new connection.
    /// </summary>
    public void CreateConnection(List<RequestedDataDescription> RDDs, Window parentWindow = null)
    {
      if (IsValidate())
      {
        // New connections are opened without the prefill setting.
        using (ConnectionWizardWindow window = new ConnectionWizardWindow(RDDs, _theme))
        {
          window.ConnectionExceptionOccurred += ConnectionExceptionOccurred;
          if (parentWindow != null)
          {
            window.Owner = parentWindow;
          }
          if (window.ShowDialog() == true)
          {
            DoAddOrUpdateConnectionWork(window.EditedConnectionId, window.Connection);
          }
          window.ConnectionExceptionOccurred -= ConnectionExceptionOccurred;
        }
      }
    }

    /// <summary>
    /// Create a new connection with Winform parent window.
    /// </summary>
    public void CreateConnectionWithWinFormParent(List<RequestedDataDescription> RDDs, System.Windows.Forms.Form parentWindow = null)
    {
      if (IsValidate())
      {
        using (ConnectionWizardWindow window = new ConnectionWizardWindow(RDDs, _theme))
        {
          window.ConnectionExceptionOccurred += ConnectionExceptionOccurred;
          // Needed for keyboard input in a WPF window shown from Windows Forms, as in
          // EditConnectionWithWinFormParent.
          ElementHost.EnableModelessKeyboardInterop(window);
          if (parentWindow != null)
          {
            // Makes the WinForms form own the wizard through its native handle.
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(window);
            windowInteropHelper.Owner = parentWindow.Handle;
          }
          if (window.ShowDialog() == true)
          {
            DoAddOrUpdateConnectionWork(window.EditedConnectionId, window.Connection);
          }
          window.ConnectionExceptionOccurred -= ConnectionExceptionOccurred;
        }
      }
    }

    /// <summary>
    /// This method will remove old connection if we are editing that connection 
    /// and add the new one to connection list
    /// </summary>
    /// <param name="editedConnectionId">Edited connection id</param>
    /// <param name="newConnection">New connection to add to connection list.</param>
    private void DoAddOrUpdateConnectionWork(Guid editedConnectionId, WITSMLAdapterBase newConnection)
    {
      //If this is browse connection to the other server so the Edit id will be empty.
      if (!editedConnectionId.Equals(Guid.Empty))
      {
        // An edited id that no longer matches any connection is still accepted; the new connection
        // is then added as an extra entry.
        WITSMLAdapterBase oldConnection = _connections.FirstOrDefault(c => c.ConnectionId == editedConnectionId);
        if (oldConnection != null)
        {
          // The old adapter is stopped and its handlers removed, so it no longer forwards data or
          // state to the host.
          oldConnection.Stop();
          oldConnection.DataDispatch -= ConnectionDataDispatch;
          oldConnection.ExceptionOccurred -= ConnectionExceptionOccurred;
          oldConnection.TransferStateChanged -= ConnectionTransferStateChanged;
          oldConnection.TransferStateChanging -= ConnectionTransferStateChanging;

          bool res = _connections.Remove(oldConnection);
          //Leave the memory to be collected otherwise it will remove and readd and re-read log data.
        }
      }

      //Always subscribe to events for new connection.
      newConnection.DataDispatch += ConnectionDataDispatch;
      // Subscribed on every path, whether the connection is new or replaces an edited one.
      newConnection.ExceptionOccurred += ConnectionExceptionOccurred;
      newConnection.TransferStateChanged += ConnectionTransferStateChanged;
      newConnection.TransferStateChanging += ConnectionTransferStateChanging;

      if (!editedConnectionId.Equals(Guid.Empty))
      {
        // The replacement takes over the edited connection's id, so host references by id stay
        // valid after an edit.
        newConnection.ConnectionId = editedConnectionId;
      }

      // Set more properties as default.
      newConnection.IndexDirection = _defaultLogIndexDirection;
      // Index settings come from the instance defaults, overriding whatever the wizard set.
      newConnection.IndexType = _defaultLogIndexType;

      _connections.Add(newConnection);
      // Kept in name order after each add, using the same rules as Load.
      _connections.Sort((c1, c2) =>
      {
        string firstConnectionName = c1 == null ? string.Empty : c1.Config == null ? string.Empty : c1.Config.ConnectionName == null ? string.Empty : c1.Config.ConnectionName;
        string secondConnectionName = c2 == null ? string.Empty : c2.Config == null ? string.Empty : c2.Config.ConnectionName == null ? string.Empty : c2.Config.ConnectionName;
        return firstConnectionName.CompareTo(secondConnectionName);
      });

      if (_connectionUpdated != null)
      {
        // Added when the edited id is empty, Updated otherwise; the id passed is the edited id, so
        // it is empty for an added connection.
        _connectionUpdated(this, new ConnectionUpdatedEventArgs(editedConnectionId.Equals(Guid.Empty) ? (EConfigurationType)ConfigurationType.Added : (EConfigurationType)ConfigurationType.Updated, newConnection, editedConnectionId));
      }
    }

    /// <summary>
    /// Update mappings of a connection
    /// </summary>
    public void UpdateConnectionMappings(Guid connectionId, List<Mapping> mappings)
    {
      // A null or empty list, or an unknown connection id, changes nothing.
      if (mappings == null || mappings.Count == 0)
      {
        return;
      }

      WITSMLAdapterBase connection = _connections.FirstOrDefault(c => c.ConnectionId == connectionId);
      if (connection != null)
      {
        foreach (Mapping mapping in mappings)
        {
          // Each mapping is applied on its own; a false result does not stop the remaining ones.
          bool res = connection.UpdateDataObjectMapping(mapping);
        }
      }
    }

    #region events

    /// <summary>
    /// This method is ExceptionOccurred of the connection.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ConnectionExceptionOccurred(object sender, ExceptionOccurredEventArgs e)
    {
      if (_exceptionOccurred != null)
      {
        _exceptionOccurred(sender, e);
      }
    }

    /// <summary>
    /// This method is DataDispatch of the connection.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ConnectionDataDispatch(object sender, DataDispatchEventArgs e)
    {
      // The sender must be a WITSMLAdapterBase, because only adapters are subscribed to this
      // handler.
      WITSMLAdapterBase connection = (WITSMLAdapterBase)sender;
      // Each connection's own sanitisation rules are applied before data reaches the host, and the
      // host receives new event args holding the sanitised list.
      List<DataSanitisationDescription> sanitisationRules = connection.Config.DataSanitisationRules.ToList();
      List<Data> sanitiedData = SanitizerUtil.Sanitize(sanitisationRules, e.Data);
      DataDispatchEventArgs newData = new DataDispatchEventArgs(e.EDataType, sanitiedData);
      if (_dataDispatch != null)
      {
        _dataDispatch(sender, newData);
      }
    }

    /// <summary>
    /// This method is TransferStateChanged of the connection.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ConnectionTransferStateChanged(object sender, TransferStateChangedEventArgs e)
    {
      if (_transferStateChanged != null)
      {
        _transferStateChanged(sender, e);
      }
    }

    /// <summary>
    /// This method is ConnectionTransferStateChanging of the connection.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ConnectionTransferStateChanging(object sender, TransferStateChangingEventArgs e)
    {
      if (_transferStateChanging != null)
      {
        _transferStateChanging(sender, e);
      }
    }
    #endregion events

    /// <summary>
    /// Validate to see if XStreamConnect is ready use or not.
    /// </summary>
    private bool IsValidate()
    {
      // Ready only when at least one supported connection type is registered; otherwise the user
      // is told and false is returned.
      if (AdapterRegistry.GetSupportedConnectionInfos() == null || AdapterRegistry.GetSupportedConnectionInfos().Count == 0)
      {
        MessageBoxResult result = MessageBox.Show(Resources.ErrorNoSupportPlugin_Message, Resources.Error_Caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return false;
      }
      return true;
    }
  }
}
