using System;
using System.Data.Entity;
using System.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;

namespace Callemex
{
	/// <summary>
	/// This class manages one Kingdom Suite database connection instance.
	/// </summary>
	public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
	{
	}
}
