/*
 * Wraps an IMicroSeismicModelEntities context behind ObjectContextWrapper and
 * ICallemexSelfTrackingContext, and forwards nearly every call and property to it. The constructor
 * passes the context to the base constructor, and the Context property reads base.Context back
 * with a cast to the micro-seismic interface. The entity set properties cast further, to the
 * concrete MicroSeismicModelEntities, so they work only when the wrapper was built around that
 * class; the constructor records that case in IsReal. The IObjectContext overrides defer to
 * ObjectContextWrapper rather than to Context.
 */
using System.Runtime.CompilerServices;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Collections.Generic;
using Callemex.Data.Objects;
using Callemex.ServiceModel;
using Callemex.Entities.Files;
using Callemex.Entities;
using Callemex.Entities.Data;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Callemex.Entities.Data;

namespace Callemex.Entities.Data
{
	/// <summary>
	/// There are no comments for MicroSeismicModelEntitiesWrapped in the schema.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	internal class MicroSeismicModelEntitiesWrapped : ObjectContextWrapper, ICallemexSelfTrackingContext
	{
		#region Constructors
		/// <summary>
		/// Creates a wrapper around the given context.
		/// </summary>
		/// <param name="context">The context to wrap.</param>
		public MicroSeismicModelEntitiesWrapped(IMicroSeismicModelEntities context) : base(context)
		{
			// Only the concrete MicroSeismicModelEntities counts here; any other implementation of
			// the interface leaves IsReal false.
			if (context is MicroSeismicModelEntities)
			{
				IsReal = true;
			}
		}
		#endregion

		#region Members
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public void StartTrackingOnDispose()
		{
			// Delegates straight to the wrapped context; the wrapper keeps no tracking state of
			// its own.
			Context.StartTrackingOnDispose();
		}
		private bool IsReal { get; set; }
		/// <summary>
		/// Hides the base Context with a typed view. The getter casts base.Context on every read,
		/// and the private setter casts back to IObjectContext, so the value must implement both
		/// interfaces.
		/// </summary>
		internal new IMicroSeismicModelEntities Context { get { return (IMicroSeismicModelEntities)base.Context; } private set { base.Context = (IObjectContext)value; } }
		/// <summary>
		/// This is a direct cast to the concrete class, so reading it throws InvalidCastException
		/// when another implementation is wrapped, and every entity set property below reads it.
		/// </summary>
		private MicroSeismicModelEntities Real { get { return (MicroSeismicModelEntities)Context; } }
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public void SetNextID(CallemexEntity entity)
		{
			Context.SetNextID(entity);
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public void ApplyChanges(ICallemexEntity entity)
		{
			Context.ApplyChanges(entity);
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public void DeleteObject(ICallemexEntity entity)
		{
			Context.DeleteObject(entity);
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public void Detach(ICallemexEntity entity)
		{
			// Detaching comes first and StartTracking is called on the entity afterwards, so the
			// entity leaves the context with tracking started.
			Context.Detach(entity);
			entity.StartTracking();
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public void SeparateViews()
		{
			Context.SeparateViews();
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public List<string> GetListOfNotificationEntityTypes()
		{
			return Context.GetListOfNotificationEntityTypes();
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public bool CheckEntitySupportsNotification(ICallemexEntity entity)
		{
			return Context.CheckEntitySupportsNotification(entity);
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public override Collection<object> GetObjectSetList()
		{
			// Replaces the base class's list with the one the wrapped context reports.
			return Context.GetObjectSetList();
		}
		#region ICurrentAuthor
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public virtual int CurrentAuthorId
		{
			get
			{
				return Context.CurrentAuthorId;
			}
			// Setters write through to the wrapped context, so a value set here is visible to
			// anyone holding that context directly.
			set
			{
				Context.CurrentAuthorId = value;
			}
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public virtual string CurrentAuthorName
		{
			get
			{
				return Context.CurrentAuthorName;
			}
			set
			{
				Context.CurrentAuthorName = value;
			}
		}
		#endregion
		#region IFileContext
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public virtual string AuthorDirectory
		{
			get
			{
				return Context.AuthorDirectory;
			}
			// Like the author properties, the directory and file path are stored only in the
			// wrapped context.
			set
			{
				Context.AuthorDirectory = value;
			}
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public virtual string TksxFile
		{
			get
			{
				return Context.TksxFile;
			}
			set
			{
				Context.TksxFile = value;
			}
		}
		#endregion
		#region IObjectContext
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public override ObjectStateManager ObjectStateManager
		{
			// These IObjectContext members call base rather than Context, so their behavior is
			// whatever ObjectContextWrapper does with the context it was given.
			get
			{
				return base.ObjectStateManager;
			}
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public override ObjectContextOptions ContextOptions
		{
			get
			{
				return base.ContextOptions;
			}
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public override EntityKey CreateEntityKey(string entitySetName, object entity)
		{
			return base.CreateEntityKey(entitySetName, entity);
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public override System.Data.Metadata.Edm.MetadataWorkspace MetadataWorkspace
		{
			get
			{
				return base.MetadataWorkspace;
			}
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public override string DefaultContainerName
		{
			get
			{
				return base.DefaultContainerName;
			}
		}
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		public override int SaveChanges()
		{
			// Saving also goes through ObjectContextWrapper; this class adds no validation or
			// ordering around the save.
			return base.SaveChanges();
		}
		#endregion

		#region Entity set and submodel properties.
		/// <summary>
		/// Each entity set is read from the concrete context through Real, so these sets are
		/// reachable only when the wrapper holds a MicroSeismicModelEntities.
		/// </summary>
		internal IObjectSet<MicroSeismicPointSet> MicroSeismicPointSets
		{
			get
			{
				return Real.MicroSeismicPointSets;
			}
		}
		internal IObjectSet<EntityTableInfo> EntityTableInfoSet
		{
			get
			{
				return Real.EntityTableInfoSet;
			}
		}
		internal IObjectSet<PointSetHeader> PointSetHeaders
		{
			get
			{
				return Real.PointSetHeaders;
			}
		}
		internal IObjectSet<PointSetLoadingParameters> PointSetLoadingParametersSet
		{
			get
			{
				return Real.PointSetLoadingParametersSet;
			}
		}
		internal IObjectSet<PointSetNameHistory> PointSetNameHistories
		{
			get
			{
				return Real.PointSetNameHistories;
			}
		}
		internal IObjectSet<PointSetSubset> PointSetSubsets
		{
			get
			{
				return Real.PointSetSubsets;
			}
		}
		internal IObjectSet<PointSetAttribute> PointSetAttributes
		{
			get
			{
				return Real.PointSetAttributes;
			}
		}
		/// <summary>
		/// Last of the eight entity sets; like the others, it returns the concrete context's set
		/// object itself rather than a filtered view.
		/// </summary>
		internal IObjectSet<PointSetAttributeCalculationParameters> PointSetAttributeCalculationParametersSet
		{
			get
			{
				return Real.PointSetAttributeCalculationParametersSet;
			}
		}

		#endregion

		#endregion
	}
}
