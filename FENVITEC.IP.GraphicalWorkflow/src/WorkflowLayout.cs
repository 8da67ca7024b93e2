/*
 * Saved workflow layout, made of an id, an input curve option and the placed items, stored as an
 * XML file with the .gwl extension. Both file methods use XmlSerializer on this type. They wrap
 * any failure in a plain Exception whose message starts with a fixed prefix, and the original
 * exception is kept as InnerException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FENVITEC.IP.GraphicalWorkflow
{
    public class WorkflowLayout
    {
        public WorkflowLayout()
        {
            // New layouts start with an empty item list rather than null.
            WorkflowLayoutItems = new List<WorkflowLayoutItem>();
        }

        public Guid Id { get; set; }
        
        public AppConstants.GraphicalWorkflow.InputCurveOptionType InputCurveOption { get; set; }

        public List<WorkflowLayoutItem> WorkflowLayoutItems { get; set; }

        #region File Functions

        public static void SerializeToFile(WorkflowLayout layout, string fileName)
        {
            try
            {
                // Attributes are reset to Normal so a read-only file can still be deleted; without
                // the delete, FileMode.CreateNew below would throw because the file exists.
                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                var ser = new XmlSerializer(typeof(WorkflowLayout));
                using (var fs = new FileStream(fileName, FileMode.CreateNew))
                {
                    ser.Serialize(fs, layout);
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error saving Workflow Layout XML format file:" + Environment.NewLine + e.Message, e);
            }
        }

        public static WorkflowLayout DeserializeFromFile(string fileName)
        {
            try
            {
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    var ser = new XmlSerializer(typeof(WorkflowLayout));
                    var layout = ser.Deserialize(fs) as WorkflowLayout;
                    return layout;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error loading Workflow Layout XML format file:" + Environment.NewLine + e.Message, e);
            }
        }

        #endregion

        #region File Dialog Constants
        public const string FileExtension = ".gwl";
        /// <summary>
        /// Windows file dialog filter format, description then pattern, giving the pattern *.gwl.
        /// </summary>
        public static readonly string FileFilter = "Graphical Workflow Layout|*" + FileExtension;
        #endregion

    }
}
