/*
 * Adds a no-op validation hook and lets audit code record the last-modifying user's id.
 */
using Callemex.Data.Objects;


namespace Callemex.Entities
{
    public partial class CompletionSqueeze
    {
        internal void ValidateEntity()
        {
        }

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			this.LastModifyById = id;
		}
    }
}
