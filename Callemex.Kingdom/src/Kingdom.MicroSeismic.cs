/*
 * Moves microseismic event point sets between three forms: database header entities, in-memory
 * EventPointSet objects, and XML files kept under per-type subfolders of the project directory.
 * Header entities store each attribute as a column of values, and the converters turn these into
 * per-event rows plus subset rows picked out by index. Saving writes one XML file per object,
 * named after it. Loading finds that file by exact file name, may repair the object and write it
 * back, and paging and Excel export read rows back through GetXmlRows. Directory helpers return
 * null when a folder is missing, and every caller checks for that before looping.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Callemex.Entities.Data;
using System.Linq.Expressions;
using Callemex.Data;
using Callemex.Entities;
using Callemex.Properties;
using Callemex.ServiceModel.Dto;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using Callemex.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
namespace Callemex
{
	public partial class Kingdom
	{
		/// <summary>
		/// Builds one PointSetAttribute per metadata entry, in the same order, each linked to the
		/// given header. Calculation parameters are only attached for calculated attributes, with
		/// their enums stored as ints.
		/// </summary>
		private static void PreparePointSetAttributesFromEventPointRows(EventPointSet pointSet, PointSetHeader pointSetHeader)
		{
			var pointSetAttributes = new PointSetAttribute[pointSet.EventPointAttributeMetadata.Count];
			var i = 0;
			foreach (var attribute in pointSet.EventPointAttributeMetadata)
			{
				pointSetAttributes[i] = new PointSetAttribute { PointSetHeader = pointSetHeader};
				pointSetAttributes[i].ClonePropertyValuesWithoutId(attribute);
				if (attribute.IsCalculated)
				{
					pointSetAttributes[i].PointSetAttributeCalculationParameters = new PointSetAttributeCalculationParameters();
					pointSetAttributes[i].PointSetAttributeCalculationParameters.CalculationTypeInt = (int)attribute.CalculationType;
					pointSetAttributes[i].PointSetAttributeCalculationParameters.OperationInt = (int)attribute.Operation;
					pointSetAttributes[i].PointSetAttributeCalculationParameters.DepthTypeInt = (int)attribute.DepthType;
				}
				i++;
			}

		}
		private static EventPointSet ConvertPointSetHeaderToDto(PointSetHeader header)
		{
			// The type starts as SurfacePressure. ConvertEntitiesToEventPointSetDto overwrites it
			// when this header is the main microseismic set.
			var microSeismicPointset = new EventPointSet {EventPointSetType = EventPointSetType.SurfacePressure};
			microSeismicPointset.ClonePropertyValuesWithoutId(header.PointSetLoadingParameter);
			// The entity stores these settings as ints, so each one is cast back to its enum. A
			// stored value outside the enum's range still casts without error and gives an unnamed
			// enum value.
			microSeismicPointset.StageColumnType = (DataColumnType)header.PointSetLoadingParameter.StageColumnTypeInt;
			microSeismicPointset.DateTimeFormatType = (DateTimeFormatType)header.PointSetLoadingParameter.DateTimeFormatTypeInt;
			microSeismicPointset.DateFormatType = (DateTimeFormatType)header.PointSetLoadingParameter.DateFormatTypeInt;
			microSeismicPointset.TimeIncrementColumnType = (DataColumnType)header.PointSetLoadingParameter.TimeIncrementColumnTypeInt;
			microSeismicPointset.TimeColumnType = (DataColumnType)header.PointSetLoadingParameter.TimeColumnTypeInt;
			microSeismicPointset.TimeFormatType = (DateTimeFormatType)header.PointSetLoadingParameter.TimeFormatTypeInt;
			microSeismicPointset.TimeIncrementType = (TimeIncrementType)header.PointSetLoadingParameter.TimeIncrementTypeInt;
			microSeismicPointset.IsProjectXY = (LocationFormatType)header.PointSetLoadingParameter.IsProjectXYInt;
			// The header is cloned after the loading parameters, so any property both supply ends
			// up with the header's copy.
			microSeismicPointset.ClonePropertyValuesWithoutId(header);
			CopyNameHistoryRecords(header, microSeismicPointset);
			// Metadata and event rows must be rebuilt from the same header, because every row
			// holds one value per attribute in metadata order.
			ReconstructEventRows(header, microSeismicPointset);
			ReconstructSubsetRows(header, microSeismicPointset);
			
			
			return microSeismicPointset;
		}
		/// <summary>
		/// Each subset keeps full copies of its rows, not references into the main row list. Each
		/// index in Indices picks position index out of every attribute's Values. For example,
		/// Indices {0, 2} with attributes [1,2,3] and [4,5,6] give rows (1,4) and (3,6).
		/// </summary>
		private static void ReconstructSubsetRows(PointSetHeader header, EventPointSet pointSet)
		{
			 
			foreach (var subsetEntity in header.PointSetSubsets)
			{
				var subset = new Subset();
				subset.ClonePropertyValuesWithoutId(subsetEntity);
				for (var i = 0; i < subsetEntity.Indices.Count; i++)
				{
					var index = subsetEntity.Indices[i];
					var pointRow = new EventPointRow();
					var attributeRow = new Collection<double?>();
					foreach (var attribute in header.PointSetAttributes)
					{
						attributeRow.Add(attribute.Values[index]);
					}
					pointRow.SetEventPointAttributes(attributeRow);
					subset.EventPointRows.Add(pointRow);
				}
				pointSet.Subsets.Add(subset);
			}
		}
		private static EventPointSet ConvertEntitiesToEventPointSetDto(MicroSeismicPointSet pointSet)
		{
			// Only the first header whose TypeInt matches the microseismic point set type is used.
			// With no such header the method returns null, without looking for a pressure header.
			var pointSetHeader = pointSet.PointSetHeaders.Where(p => p.TypeInt == (int)MicroSeismicObjectType.MicroSeismicPointSet).FirstOrDefault();
			if (pointSetHeader == null)
				return null;
			 
			var dto = ConvertPointSetHeaderToDto(pointSetHeader);
			// Values from the point set entity are cloned over those taken from the header. The
			// set type is then forced to MicroSeismic, because ConvertPointSetHeaderToDto always
			// starts with SurfacePressure.
			dto.ClonePropertyValuesWithoutId(pointSet);
			dto.TDCurveWellId = pointSet.TimeDepthId;
			dto.EventPointSetType = EventPointSetType.MicroSeismic; 
			 
			// An optional second header, matched by the SurfacePressure type value, becomes the
			// nested pressure curve, built through the same header conversion.
			var pressureHeader = pointSet.PointSetHeaders.Where(p => p.TypeInt == (int)EventPointSetType.SurfacePressure).FirstOrDefault();
			if (pressureHeader != null)
			{
				dto.PressureCurve = ConvertPointSetHeaderToDto(pressureHeader);
				dto.PressureCurve.EventPointSetType = EventPointSetType.SurfacePressure;
			}
			else
			{
				dto.PressureCurve = null;
			}

			return dto;
		}
		/// <summary>
		/// Copies every name-history entry of the header into the point set's AttributeNameRecords,
		/// keeping their order.
		/// </summary>
		private static void CopyNameHistoryRecords(PointSetHeader pointSetHeader, EventPointSet pointSet)
		{
 			foreach (var attributeName in pointSetHeader.PointSetNameHistories)
			{
				var nameHistory = new NameHistory();
				nameHistory.ClonePropertyValuesWithoutId(attributeName);
				pointSet.AttributeNameRecords.Add(nameHistory);
			}
		}
		/// <summary>
		/// Rebuilds row-oriented data from the header's column-oriented storage. First one metadata
		/// entry is made per attribute, flagged as calculated exactly when calculation parameters
		/// exist. Then one row is made per entry in EventPointDate, taking value i from each
		/// attribute. Every attribute's Values therefore needs at least EventPointDate.Count
		/// entries.
		/// </summary>
		private static void ReconstructEventRows(PointSetHeader pointSetHeader, EventPointSet pointSet )
		{
			
			foreach (var attribute in pointSetHeader.PointSetAttributes)
			{
				var eventRowMetadata = new EventPointAttributeMetadata();
				eventRowMetadata.ClonePropertyValuesWithoutId(attribute);
			
				if (attribute.PointSetAttributeCalculationParameters != null)
				{
					eventRowMetadata.IsCalculated = true;
					eventRowMetadata.CalculationType = (CalculationType)attribute.PointSetAttributeCalculationParameters.CalculationTypeInt;
					eventRowMetadata.Operation = (Operation)attribute.PointSetAttributeCalculationParameters.OperationInt;
					eventRowMetadata.DepthType = (DepthType) attribute.PointSetAttributeCalculationParameters.DepthTypeInt;
				}
				else
				{
					eventRowMetadata.IsCalculated = false;
				}

				pointSet.EventPointAttributeMetadata.Add(eventRowMetadata);
			}
			//store each row in the event rows
			for (int i = 0; i < pointSetHeader.EventPointDate.Count; i++)
			{
				var eventRow = new EventPointRow();
				var eventAttributes = new Collection<double?>();
				foreach (var attribute in pointSetHeader.PointSetAttributes)
				{
					eventAttributes.Add(attribute.Values[i]);
				}
				eventRow.SetEventPointAttributes(eventAttributes);
				pointSet.EventPointRows.Add(eventRow);
			}
		}
       
 
		/// <summary>
		/// Looks up fault polylines whose name has the given Name and OwningAuthorId, and returns
		/// the name of the first match. If none is found, it returns a new FaultPolylineName with
		/// only Name and Abbreviation set. That object is not added to any store here.
		/// </summary>
		public FaultPolylineName FindOrCreateFaultPolylineName(string name, string abbrev, int authorId)
		{
			var fpns = Get(new FaultPolyline(), f => new { f, f.FaultPolylineName }, f => f.FaultPolylineName.Name == name && f.FaultPolylineName.OwningAuthorId == authorId, false);
			var o = fpns.FirstOrDefault();
			
			FaultPolylineName fpname;
			if (o.IsNotNull())
			{
				fpname = o.FaultPolylineName;

				return fpname;
			}
			fpname = new FaultPolylineName { Name = name, Abbreviation = abbrev };
			return fpname;
		}
		/// <summary>
		/// Makes sure the subfolder exists, then returns the XML file path for fileName inside it.
		/// For example, directoryName "MicroSeismicQuery" and fileName "A" give
		/// &lt;ProjectDirectory&gt;\MicroSeismicQuery\A.xml. The file itself is not created.
		/// </summary>
		internal string CreateProjectFile(string directoryName, string fileName)
		{
			var directory = String.Empty;
			try
			{
				directory = Path.Combine(Project.ProjectDirectory, directoryName);
				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}
			}
			catch (AccessViolationException)
			{
				return null;
			}
			return directory + "\\" + fileName +".xml";
		}
		/// <summary>
		/// Returns every *.xml file path in the subfolder, or null when the folder does not exist.
		/// Each caller guards with IsNotNull before looping over the result.
		/// </summary>
		internal string[] GetProjectDirectoryFiles(string directoryName)
		{
			var directory = Path.Combine(Project.ProjectDirectory, directoryName);
			if (!Directory.Exists(directory))
			{
				return null;
			}
			var files = Directory.GetFiles(directory, "*.xml");
		 
			return files;
		}

		/// <summary>
		/// Compares the text after the last backslash with fileName plus ".xml", ordinal and
		/// case-sensitive. For example, "…\Set\Run1.xml" matches "Run1" but not "run1". A path with
		/// no backslash is compared whole, because LastIndexOf returns -1 and -1 + 1 = 0.
		/// </summary>
		private static bool ComparePathToFileName(string pathName, string fileName)
		{
			if (pathName.Substring(pathName.LastIndexOf("\\", StringComparison.Ordinal) + 1).Equals(fileName + ".xml"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Serializes the template to XML as &lt;Name&gt;.xml in the query folder. StreamWriter
		/// overwrites an existing file, so saving under an existing name replaces that query.
		/// </summary>
		public void SaveMicroSeismicQuery(QueryTemplate queryTemplate)
		{
			if (queryTemplate == null)
			{
				throw new ArgumentNullException(Resources.QueryTemplateMessage);
			}
			if (queryTemplate.Name == null)
			{
				throw new ArgumentNullException(Resources.QueryTemplateMessage);
			}
			var serializer = new XmlSerializer(typeof(QueryTemplate));
			var objectType = MicroSeismicObjectType.MicroSeismicQuery;
			var filePath = CreateProjectFile(objectType.ToString(), queryTemplate.Name);
			using (TextWriter writer = new StreamWriter(filePath))
			{
				serializer.Serialize(writer, queryTemplate);
			}
		}

		/// <summary>
		/// Returns every saved query template, or an empty collection when the folder is missing or
		/// empty. A file that cannot be deserialized throws out of this method, and no partial list
		/// is returned.
		/// </summary>
		public Collection<QueryTemplate> GetAllMicroSeismicQueries()
		{
			var queryTemplates = new Collection<QueryTemplate>();
			var queryFiles = GetProjectDirectoryFiles(MicroSeismicObjectType.MicroSeismicQuery.ToString());
			if (queryFiles.IsNotNull() && queryFiles.Any())
			{
				foreach (var queryTemplateFile in queryFiles)
				{
					var queryTemplate = DeserializeQueryTemplateFile(queryTemplateFile);
					queryTemplates.Add(queryTemplate);
				}
			}
			return queryTemplates;
		}

		private static QueryTemplate DeserializeQueryTemplateFile(string queryTemplateFile)
		{
			QueryTemplate queryTemplate = null;
			var serializer = new XmlSerializer(typeof(QueryTemplate));
			// DTD processing is prohibited and no XmlResolver is set, so a file that contains a
			// DTD fails with an XmlException and no external references are fetched while reading.
			using (XmlReader reader = new XmlTextReader(queryTemplateFile) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
			{
				queryTemplate = (QueryTemplate)serializer.Deserialize(reader);
			}
			return queryTemplate;
		}

		/// <summary>
		/// File names are unique within a folder and matched exactly, so the result holds at most
		/// one template.
		/// </summary>
		public Collection<QueryTemplate> GetMicroSeismicQueriesByName(string queryName)
		{
			var queryTemplates = new Collection<QueryTemplate>();
			var queryFiles = GetProjectDirectoryFiles(MicroSeismicObjectType.MicroSeismicQuery.ToString());
			if (queryFiles.IsNotNull() && queryFiles.Any())
			{
				foreach (var queryTemplateFile in queryFiles)
				{
					if (ComparePathToFileName(queryTemplateFile, queryName))
					{
						var queryTemplate = DeserializeQueryTemplateFile(queryTemplateFile);
						queryTemplates.Add(queryTemplate);
					}
				}
			}
			return queryTemplates;
		}

		/// <summary>
		/// Writes the point set to &lt;Name&gt;.xml in the point set folder. Serialization and file
		/// errors are caught and returned as text, joining the outer and inner messages with a
		/// space. An empty string means the save succeeded.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Many errors could occur during serialization to xml file. Send errors to GUI for display.")]
		public string SaveMicroSeismicPointsetData(EventPointSet pointset)
		{
			if (pointset == null)
			{
				throw new ArgumentNullException("pointset");
			}
			if (pointset.Name == null)
			{
				throw new InvalidOperationException("name");
			}
			var directoryName = MicroSeismicObjectType.MicroSeismicPointSet.ToString();
			var filePath = CreateProjectFile(directoryName, pointset.Name);
			var errors = string.Empty;
			try
			{
				var serializer = new XmlSerializer(typeof(EventPointSet));
				using (TextWriter writer = new StreamWriter(filePath))
				{
					serializer.Serialize(writer, pointset);
				}
			}
			catch (Exception ex)
			{
				if(ex.InnerException.IsNotNull())
				{
					errors = ex.Message + " " + ex.InnerException.Message;
				}
				else
				{
					errors = ex.Message;
				}
			}
			return errors;
		}

		/// <summary>
		/// Loads every saved point set. This goes straight to DeserializeEventPointSetFile, so
		/// files are not repaired the way GetMicroSeismicPointsetByName repairs them.
		/// </summary>
		public Collection<EventPointSet> GetAllMicroSeismicPointsSets()
		{
			var pointSets = new Collection<EventPointSet>();
			var pointsetFiles = GetProjectDirectoryFiles(MicroSeismicObjectType.MicroSeismicPointSet.ToString());
			if (pointsetFiles.IsNotNull() && pointsetFiles.Count() > 0)
			{
				foreach (var pointsetFile in pointsetFiles)
				{
					pointSets.Add(DeserializeEventPointSetFile(pointsetFile));
				}
			}
			return pointSets;
		}

		/// <summary>
		/// Returns the full path of the file whose name is exactly pointSetName plus ".xml". When
		/// nothing matches or the folder is missing, it returns an empty string rather than null.
		/// </summary>
		private string FindPointSetFile(string pointSetName)
		{
			var objectType = MicroSeismicObjectType.MicroSeismicPointSet;
			var pointsetFiles = GetProjectDirectoryFiles(objectType.ToString());
			if (pointsetFiles.IsNotNull() && pointsetFiles.Any())
			{
				foreach (var pointsetFile in pointsetFiles)
				{
					if (ComparePathToFileName(pointsetFile, pointSetName))
					{
						return pointsetFile;
					}
				}
			}
			return string.Empty;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public EventPointSet GetMicroSeismicPointsetByName(string pointsetName)
		{
			EventPointSet pointset = null;
			try
			{
				var fileName = FindPointSetFile(pointsetName);
				if (!string.IsNullOrEmpty(fileName))
				{
					pointset = DeserializeEventPointSetFile(fileName);
					if (EventPointSetNeedsFixing(pointset, pointsetName))
					{
						SaveMicroSeismicPointsetData(pointset);
					}

				}
			}
			catch (XmlException)
			{
				return null;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
			return pointset;
		}
		/// <summary>
		/// Changes the point set in place and reports whether anything changed. First it renames
		/// the set to the name it was requested by. Then it converts subsets stored as rows into
		/// ids and converts row attributes when those helpers report they are needed. Finally it
		/// repeats the same checks on the pressure curve, passing a null name so the curve keeps
		/// its own name. Each step runs even if an earlier one already set the flag.
		/// </summary>
		private bool EventPointSetNeedsFixing(EventPointSet pointSet, string pointsetName)
		{
			bool bResult = false;
			if (!String.IsNullOrEmpty(pointsetName) && pointSet.Name != pointsetName)
			{
				pointSet.Name = pointsetName;
				bResult = true;
			}
			if (pointSet.IsNeedSubsetConversionFromRowsToIds())
			{
				pointSet.ConvertSubsetRowsToIds();
				bResult = true;
			}
			if (pointSet.IsNeedEventPointRowConversion())
			{
				pointSet.ConvertEventPointRowAttributes();
				bResult = true;
			}
			if (pointSet.PressureCurve.IsNotNull())
			{
				if (EventPointSetNeedsFixing(pointSet.PressureCurve, null))
				{
					bResult = true;
				}
			}
			return bResult;
			 
		}
		/// <summary>
		/// Deletes the file whose name matches objectName exactly, returning true only when a match
		/// was deleted. It returns false when the folder is missing or empty or nothing matches.
		/// </summary>
		public bool DeleteMicroSeismicObjectsByName(MicroSeismicObjectType objectType, string objectName)
		{
			if (objectName == null)
			{
				throw new ArgumentNullException("objectName");
			}
			var directory = Path.Combine(Project.ProjectDirectory, objectType.ToString());
			var status = false;
			var files = GetProjectDirectoryFiles(directory);
			if (files.IsNotNull() && files.Any())
			{
				foreach (var file in files)
				{
					if (ComparePathToFileName(file, objectName))
					{
						try
						{
							File.Delete(directory + "\\" + objectName + ".xml");
							status = true;
						}
						catch (AccessViolationException)
						{
							return status;
						}
					}
				}
			}
			else
			{
				return status;
			}
			return status;
		}

		/// <summary>
		/// Deletes every XML file in the type's folder. It returns true only after all files are
		/// gone, and false when the folder is missing or empty. It also returns false if a delete
		/// fails with AccessViolationException, and any files already deleted stay deleted.
		/// </summary>
		public bool DeleteAllMicroSeismicObjects(MicroSeismicObjectType objectType)
		{
			var directory = Path.Combine(Project.ProjectDirectory, objectType.ToString());
			var status = false;
			var files = GetProjectDirectoryFiles(directory);
			if (files.IsNotNull() && files.Any())
			{
				foreach (var file in files)
				{
					try
					{
						File.Delete(file);
					}
					catch (AccessViolationException)
					{
						return status;
					}
				}
				status = true;
			}
			else
			{
				return status;
			}
			return status;
		}

		/// <summary>
		/// Lists point set names taken from file names. For example,
		/// "…\MicroSeismicPointSet\Run1.xml" gives "Run1".
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public Collection<string> GetMicroSeismicPointsetNames()
		{
			var nameList = new Collection<string>();
			var pointsetFiles = GetProjectDirectoryFiles(MicroSeismicObjectType.MicroSeismicPointSet.ToString());
			if (pointsetFiles.IsNotNull() && pointsetFiles.Any())
			{
				foreach (var pointsetFile in pointsetFiles)
				{
					var name = pointsetFile.Substring(pointsetFile.LastIndexOf("\\", StringComparison.Ordinal) + 1).Replace(".xml", "");
					nameList.Add(name);
				}
			}
			return nameList;
		}

		/// <summary>
		/// Exports a point set, or one named subset of it, to an Excel workbook at fileName. Blank
		/// arguments throw before the try block. Any error during the export is returned as a
		/// message, and an empty string means the file was written.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public string ExcelExportEventPointData(string fileName, string eventPointsetName, string subsetName)
		{
			if (String.IsNullOrEmpty(fileName) || String.IsNullOrWhiteSpace(fileName))
			{
				throw new ArgumentNullException(Resources.FileNameMessage);
			}
			if (String.IsNullOrEmpty(eventPointsetName) || String.IsNullOrWhiteSpace(eventPointsetName))
			{
				throw new ArgumentNullException(Resources.EventPointSetNameMessage);
			}
			try
			{
				fileName = fileName.Trim();
				var worksheetName = eventPointsetName;
				// Names longer than 31 characters are cut to 31, because Excel rejects longer
				// worksheet names.
				if (worksheetName.Length > 31)
				{
					worksheetName = worksheetName.Substring(0, 31);
				}
				// GetXmlRows is given the point set's XML file name, so ".xml" is added here after
				// the worksheet name has been taken from the bare name.
				eventPointsetName = eventPointsetName + ".xml";

				var headers = GetXmlRows<EventPointAttributeMetadata>(eventPointsetName, (int)MicroSeismicDataRowType.Header);
				var dataRows = GetXmlRows<EventPointRow>(eventPointsetName, (int)MicroSeismicDataRowType.Data);
				var doc = new ExportService();
				doc.SetFileName(fileName);
				doc.AddStyleSheet(ExportService.CreateEconomicsStyleSheet());
				var worksheet = new Worksheet();
				var rows = new Collection<DocumentFormat.OpenXml.Spreadsheet.Column>();

				rows.Add(ExportService.ColumnWidth(1, 26, 25.0));
				worksheet.Append(ExportService.SetColumnWidths(rows));
				var sheetData = new Collection<DocumentFormat.OpenXml.Spreadsheet.Row>();
				// The layout is fixed: row 1 holds a title, row 2 holds the attribute names, and
				// data starts on row 3. rowNumber keeps the sheet row numbers consecutive.
				sheetData.Add(CreateTitle(1, "  "));
				sheetData.Add(HeaderRow(2, headers));
				uint rowNumber = 3;
				if (String.IsNullOrEmpty(subsetName) ||
					String.IsNullOrWhiteSpace(subsetName))
				{
					for (var i = 0; i < dataRows.Count; i++)
					{
						sheetData.Add(DataRow(rowNumber, dataRows[i]));
						rowNumber++;
					}
				}
				else
				{
					// Subsets store event ids that are positions in dataRows, so each id picks its
					// row from the full data set. If no subset has that name, only the title and
					// header rows are written.
					var subsets = GetXmlRows<Subset>(eventPointsetName, (int)MicroSeismicDataRowType.Data);
					var subset = subsets.FirstOrDefault(a => a.Name == subsetName);
					if (subset.IsNotNull())
					{
						for (var i = 0; i < subset.EventPointIds.Count; i++)
						{
							sheetData.Add(DataRow(rowNumber, dataRows[subset.EventPointIds[i]]));
							rowNumber++;
						}
					}
				}
				worksheet.Append(ExportService.AddRows(sheetData));
				doc.AddWorksheet(worksheet, worksheetName);
				doc.AddSheetsAndExport();
			}
			catch (Exception ex)
			{
				string errorString;
				if (ex.InnerException.IsNotNull())
				{
					errorString = ex.Message + " " + ex.InnerException.Message;
				}
				else
				{
					errorString = ex.Message;
				}
				return errorString;
			}
			return String.Empty;
		}

		/// <summary>
		/// Returns the point set's attribute names in the order stored in its XML header rows. The
		/// name is trimmed before ".xml" is added.
		/// </summary>
		public Collection<string> GetAttributeNames(string eventPointsetName)
		{
			if (String.IsNullOrEmpty(eventPointsetName) || String.IsNullOrWhiteSpace(eventPointsetName))
			{
				throw new ArgumentNullException(Resources.EventPointSetNameMessage);
			}
			eventPointsetName = eventPointsetName.Trim();
			eventPointsetName = eventPointsetName + ".xml";
			var headers = GetXmlRows<EventPointAttributeMetadata>(eventPointsetName, (int)MicroSeismicDataRowType.Header);
			var headerNames = new Collection<string>();
			foreach (var header in headers)
			{
				headerNames.Add(header.Name);
			}
			return headerNames;
		}

		/// <summary>
		/// Counts all data rows when subsetName is blank, otherwise the ids of the first subset
		/// with that exact name. An unknown subset name gives 0.
		/// </summary>
		public int GetDataRowCount(string eventPointsetName, string subsetName)
		{
			if (String.IsNullOrEmpty(eventPointsetName) ||
				String.IsNullOrWhiteSpace(eventPointsetName))
			{
				throw new ArgumentNullException(Resources.EventPointSetNameMessage);
			}
			var count = 0;
			eventPointsetName = eventPointsetName.Trim();
			eventPointsetName = eventPointsetName + ".xml";
			
			if (String.IsNullOrEmpty(subsetName) ||
				String.IsNullOrWhiteSpace(subsetName))
			{
				count = GetXmlRows<EventPointRow>(eventPointsetName, (int)MicroSeismicDataRowType.Data).Count;
			}
			else
			{
				var subsets = GetXmlRows<Subset>(eventPointsetName, (int)MicroSeismicDataRowType.Data);
				var subset = subsets.FirstOrDefault(a => a.Name == subsetName);
				if (subset.IsNotNull())
				{
					count = subset.EventPointIds.Count;

				}
			}
			return count;
		}

		/// <summary>
		/// Returns one page of rows, starting at startIndex and holding at most pageSize rows. For
		/// example, startIndex 10 and pageSize 5 over 12 rows give rows 10 and 11. A start past the
		/// end, or a pageSize of 0, gives an empty collection.
		/// </summary>
		public Collection<EventPointRow> GetDataRows(string eventPointsetName, string subsetName, int startIndex, int pageSize)
		{
			if (string.IsNullOrEmpty(eventPointsetName) || string.IsNullOrWhiteSpace(eventPointsetName))
			{
				throw new ArgumentNullException(Resources.EventPointSetNameMessage);
			}
			if (startIndex < 0)
			{
				throw new ArgumentOutOfRangeException(Resources.StartIndexMessage);
			}
			if (pageSize < 0)
			{
				throw new ArgumentOutOfRangeException(Resources.PageSizeMessage);
			}
			eventPointsetName = eventPointsetName.Trim();
			eventPointsetName = eventPointsetName + ".xml";
			var dataRows = GetXmlRows<EventPointRow>(eventPointsetName, (int)MicroSeismicDataRowType.Data);
			var subSetRows = new Collection<EventPointRow>();
			if (String.IsNullOrEmpty(subsetName) ||
				String.IsNullOrWhiteSpace(subsetName))
			{
				for (var i = startIndex; i < (startIndex + pageSize) && (i < dataRows.Count); i++)
				{
					subSetRows.Add(dataRows[i]);
				}
			}
			else
			{
				// Within a subset the page is taken over its id list, and each id selects the row
				// from the full data set. This keeps paging consistent with the count from
				// GetDataRowCount.
				var subsets = GetXmlRows<Subset>(eventPointsetName, (int) MicroSeismicDataRowType.Data);
				var subset = subsets.FirstOrDefault(a => a.Name == subsetName);
				if (subset.IsNotNull())
				{
					for (var i = startIndex; i < (startIndex + pageSize) && (i < subset.EventPointIds.Count); i++)
					{
						subSetRows.Add(dataRows[subset.EventPointIds[i]]);
					}
				}
			}
			return subSetRows;
		}
	}
}
