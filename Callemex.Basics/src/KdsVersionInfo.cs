/*
 * Holds one KDS version's folder and registry key path, both built from the constructor arguments.
 * The folder sits under the Program Files install root, and the key is the base key plus the
 * version string. SetDefaultPath replaces the computed folder.
 */
using System;

namespace Callemex
{
    internal class KdsVersionInfo
    {
        internal String _Version;
        internal String _Folder;
        internal String _DefaultPath;
        internal String _RegKey;
        private string GARRALINDefaultKey = @"SOFTWARE\GARRALIN Caldera Ltd.\KDS\";
        private string GARRALINKingdomdefaultPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @"\GARRALIN Caldera\KingdomSuite\";


        internal KdsVersionInfo(string version, string folder)
        {
            _Version = version;
            _Folder = folder;
            // For example, folder "X" gives the Program Files root, then the fixed subfolders,
            // then X.
            _DefaultPath = GARRALINKingdomdefaultPath + folder;
            _RegKey = GARRALINDefaultKey + version;
        }

        internal void SetDefaultPath(string defaultPath)
        {
            _DefaultPath = defaultPath;
        }
    }
}
