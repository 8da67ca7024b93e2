/*
 * Settings store keyed first by a string and then by a Property subclass type, so one key can hold
 * several independently typed settings. The typed Set and Get helpers all funnel into Set and
 * GetSetting, which create Property instances through their parameterless constructors. A read of
 * anything never set returns that Property type's DefaultValue. CopyTo duplicates the whole store
 * into another instance.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.FieldModel.Settings
{
  public class SettingsBase
  {
    public static readonly String APPLY_TO_ALL = "APPLY_TO_ALL";

    /// <summary>
    /// The outer key is the caller's string; the inner key is the Property type T, mapped to the T
    /// instance that holds the value.
    /// </summary>
    private Dictionary<String, Dictionary<Type, Object>> _settings = new Dictionary<String, Dictionary<Type, Object>>();

    public void SetBool<T>(String key, bool value) where T : Property<bool>, new() { Set<T, bool>(key,value); }
    public void SetDouble<T>(String key, double value) where T : Property<double>, new() { Set<T, double>(key, value); }
    public void SetString<T>(String key, String value) where T : Property<String>, new() { Set<T, String>(key, value); }
    public void SetInt<T>(String key, int value) where T : Property<int>, new() { Set<T, int>(key, value); }
    public void SetObject<T, U>(String key, U value) where T : Property<U>, new() { Set<T, U>(key, value); }

    public bool GetBool<T>(String key) where T : Property<bool>, new() { return GetSetting<T, bool>(key); }
    public double GetDouble<T>(String key) where T : Property<double>, new() { return GetSetting<T, double>(key); }
    public String GetString<T>(String key) where T : Property<String>, new() { return GetSetting<T, String>(key); }
    public int GetInt<T>(String key) where T : Property<int>, new() { return GetSetting<T, int>(key); }
    public U GetObject<T, U>(String key) where T : Property<U>, new() { return GetSetting<T, U>(key); }

    /// <summary>
    /// Example: after Set&lt;P, int&gt;("a", 5), GetSetting&lt;P, int&gt;("a") returns 5, while key
    /// "b", or another Property type under "a", returns a fresh P's DefaultValue.
    /// </summary>
    public U GetSetting<T, U>(String key) where T : Property<U>, new()
    {
      Dictionary<Type, Object> worldsettings;
      if (_settings.TryGetValue(key, out worldsettings))
      {
        if (worldsettings.ContainsKey(typeof(T)) == true)
        {
          T prop = (T)worldsettings[typeof(T)];
          return prop.Value;
        }
      }
      return GetDefault<T, U>();
    }

    /// <summary>
    /// A new T is created on every call and replaces any earlier entry for the same key and type.
    /// </summary>
    public void Set<T, U>(String key, U value) where T : Property<U>, new()
    {
      Dictionary<Type, Object> mapsettings;
      T item = new T();
      item.Value = value;
      if (_settings.TryGetValue(key, out mapsettings) == false)
      {
        mapsettings = new Dictionary<Type, Object>();
        _settings[key] = mapsettings;
      }
      mapsettings[typeof(T)] = item;
    }

    private U GetDefault<T, U>() where T : Property<U>, new()
    {
      T item = new T();
      return item.DefaultValue;
    }

    /// <summary>
    /// The target's previous settings are discarded, not merged. Property entries are cloned
    /// through MemberwiseClone, which is shallow, so a reference-type Value stays shared between
    /// both stores.
    /// </summary>
    public void CopyTo(SettingsBase to)
    {
      to._settings = new Dictionary<String, Dictionary<Type, Object>>();
      foreach (var kvp in this._settings)
      {
        var dict = new Dictionary<Type, Object>();
        to._settings.Add(kvp.Key, dict);
        foreach (var kvp2 in kvp.Value)
        {
          var cloneable = kvp2.Value as ICloneable;
          if (cloneable != null)
          {
            dict.Add(kvp2.Key, cloneable.Clone());
          }
          else
          {
            dict.Add(kvp2.Key, kvp2.Value);
          }
        }
      }
    }

    public abstract class Property<T> : ICloneable
    {
      public T Value { get; set; }
      public abstract T DefaultValue { get; }

      public Object Clone()
      {
        return this.MemberwiseClone();
      }
    }
  }
}
