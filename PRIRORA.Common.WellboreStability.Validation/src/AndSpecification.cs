/*
 * Combines existing specifications over the same entity type into composite ones: a conjunction, a
 * disjunction and a negation. Each composite keeps references to its operands and evaluates them
 * in IsSatisfiedBy with the C# short-circuit operators. Reason is assembled from the operands' own
 * Reason texts each time it is read. The constructors are internal, so composites can only be
 * created inside this assembly.
 */
namespace PRIRORA.Common.WellboreStability.Validation
{
    internal class AndSpecification<TEntity> : ISpecification<TEntity>
    {
        private ISpecification<TEntity> specification1;
        private ISpecification<TEntity> specification2;

        internal AndSpecification(ISpecification<TEntity> left, ISpecification<TEntity> right)
        {
            specification1 = left;
            specification2 = right;
        }

        #region ISpecification Members

        public bool IsSatisfiedBy(TEntity obj)
        {
            // The second operand is evaluated only when the first passes, so a specification that
            // updates its Reason during evaluation is not updated when it is skipped.
            return (specification1.IsSatisfiedBy(obj) && specification2.IsSatisfiedBy(obj));
        }

        #endregion

       public string Reason
        {
            get
            {
                // Both texts are joined whichever operand failed, e.g. "A" and "B" give "A and B".
                return specification1.Reason + " and " + specification2.Reason;
            }
        }
    }

    internal class OrSpecification<TEntity> : ISpecification<TEntity>
    {
        private ISpecification<TEntity> specification1;
        private ISpecification<TEntity> specification2;

        internal OrSpecification(ISpecification<TEntity> left, ISpecification<TEntity> right)
        {
            specification1 = left;
            specification2 = right;
        }

        #region ISpecification Members

        public bool IsSatisfiedBy(TEntity obj)
        {
            // Evaluation stops at the first operand that is satisfied; the second runs only when
            // the first fails.
            return (specification1.IsSatisfiedBy(obj) || specification2.IsSatisfiedBy(obj));
        }

        public string Reason
        {
            get
            {
                return specification1.Reason + " or " + specification2.Reason;
            }
        }

        #endregion
    }

    internal class NotSpecification<TEntity> : ISpecification<TEntity>
    {
        private ISpecification<TEntity> specification;

        internal NotSpecification(ISpecification<TEntity> x)
        {
            this.specification = x;
        }

        #region ISpecification Members

        public bool IsSatisfiedBy(TEntity obj)
        {
            return (!specification.IsSatisfiedBy(obj));
        }

        public string Reason
        {
            get
            {
                // The text begins with a space, so "X" becomes " not X".
                return " not " + specification.Reason;
            }
        }

        #endregion
    }
}
