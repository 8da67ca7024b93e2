/*
 * Keeps an entity's author directory path and checks that it names an existing directory. A failed
 * check is passed to HandlePropertyChangeException rather than thrown, and IsEntityValid is
 * announced after every assignment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using Callemex.Properties;

namespace Callemex.Entities
{
    /// <summary>
    /// Entity Class to deal with Authors and Directories
    /// </summary>
    public abstract class AuthoredAndFileBaseEntity : CallemexEntityWithDisplayInfo
    {
        private string _authorDirectory;        

        /// <summary>
        /// Gets or sets the author directory.
        /// </summary>
        public string AuthorDirectory
        {
            get
            {
                return _authorDirectory;
            }
            set
            {
                SetAuthorDirectory(value);
            }
        }
        /// <summary>
        /// The value is stored before the check, so a path that fails validation still remains in
        /// the field.
        /// </summary>
        private void SetAuthorDirectory(string value)
        {
            EntityErrors.ClearErrors("AuthorDirectory");
            try
            {
                _authorDirectory = value;
                
                //Check to make sure the directory exist and access is allowed.                
                if((File.GetAttributes(value) & FileAttributes.Directory) != FileAttributes.Directory)
                {                    
                    // Reached when the path is a file; a missing or null path makes
                    // File.GetAttributes throw instead, landing in the same catch.
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.DirectoryAccessError, _authorDirectory));
                }
            }
            catch(Exception ex)
            {
                HandlePropertyChangeException("AuthorDirectory", value, ex);
            }
            finally
            {
                // Raised on success and failure alike, because errors were cleared and may have
                // been re-added.
                OnPropertyChanged("IsEntityValid");
            }

        }
        

    }
}
