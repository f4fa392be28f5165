/*
 * Reads and writes string values under the current user's SOFTWARE\SMCview registry key,
 * upper-casing every value name.
 */
using System;
using System.IO;
using System.Security;
using Microsoft.Win32;


namespace CommonUtils
{
  class ClassRegistry 
  {
    public ClassRegistry()
    {
    }
  }

  class myRegistry
  {
    private string subKey = @"SOFTWARE\SMCview";
    private RegistryKey baseRegistryKey = Registry.CurrentUser;

    public string Read(string KeyName)
    {
      // Opening the registry key
      RegistryKey rk = baseRegistryKey;
      // Read returns null when the key does not exist or the value is missing. It returns an empty
      // string when access is denied or the value is not a string.
      RegistryKey sk1 = rk.OpenSubKey(subKey);
      if (sk1 == null)
      {
        return null;
      }
      else
      {
        string k = string.Empty;
        try
        {
          k = ((string) (sk1.GetValue(KeyName.ToUpper())));
        }
        catch (UnauthorizedAccessException)
        {
        }
        catch (InvalidCastException)
        {
        }
        return k;
      }
    }

    public bool Write(string KeyName, object Value)
    {
      try
      {
        // Setting
        RegistryKey rk = baseRegistryKey;
        // CreateSubKey opens the key, creating it if needed. Write returns false on security,
        // access or I/O failures; other exceptions from SetValue propagate.
        RegistryKey sk1 = rk.CreateSubKey(subKey);
        sk1.SetValue(KeyName.ToUpper(), Value);
        return true;
      }
      catch (SecurityException)
      {
        return false;
      }
      catch (UnauthorizedAccessException)
      {
        return false;
      }
      catch (IOException)
      {
        return false;
      }
    }

  }
}
