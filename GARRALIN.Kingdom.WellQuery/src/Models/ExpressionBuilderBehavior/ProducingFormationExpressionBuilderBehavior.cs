/*
 * Turns a producing-formation filter into boolean expression strings over a well b, each testing
 * either b.ProducingFormationId or the FormationNameId of b's ProductionVolumeHistories. Each
 * values array carries a formation type code at index 0 and, where used, a name at index 1, and
 * names resolve to ids through category.NameIdAuthors. Both entry points collect TypeAndId pairs
 * and hand them to BuildExpressionByIds, which emits one expression per id chunk and target. The
 * null-or-empty operator skips id lookup and goes to BuildExpressStringForNull.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Callemex;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;



namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class ProducingFormationExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsNullOrEmpty)) return this.BuildExpressStringForNull(category, values);


            var nameIdAuthors = category.NameIdAuthors;

            // values[0] must be a boxed int, because the (int) cast unboxes and throws for any
            // other type.
            var ids = ExpressionHelper.GetIdsByName(@operator, nameIdAuthors, values[1].ToString());


            var responseBag = new List<TypeAndId>();
            foreach (var x in ids)
            {
                responseBag.Add(new TypeAndId { Id =x, Type = (int)values[0] });
            }

            return BuildExpressionByIds(responseBag);
        }



        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            List<NameAndAuthor> nameIdAuthors = category.NameIdAuthors.ToList();

            // With no known names nothing can match, so the literal "false" becomes the whole
            // filter.
            if (!nameIdAuthors.Any()) return new List<string>{"false"};

            var responseBag = new List<TypeAndId>();
            foreach (var values in valuesList)
            {
                if (values.Length > 1)
                {
                    // The name match ignores case, and every row sharing a name adds its id. A
                    // null id becomes 0. Entries holding only a type code are skipped above.
                    var serialIdArray = nameIdAuthors.Where(n => n.Name.Equals(values[1].ToString(), StringComparison.OrdinalIgnoreCase)).Select(n => new TypeAndId { Id = n.Id.GetValueOrDefault(), Type = (int)values[0]});
                    responseBag.AddRange(serialIdArray);
                }
            }

            return BuildExpressionByIds(responseBag);

        }

        IEnumerable<string> BuildExpressionByIds(IEnumerable<TypeAndId> typesAndIds)
        {
            // Empty input gives "false" rather than an empty list.
            if (!typesAndIds.Any()) return new List<string>{"false"};


            var responseBag = new List<string>();
            var typesAndIdGroups = new List<IEnumerable<TypeAndId>>();
            // Entries whose Type is none of these three codes fall into no group and produce no
            // expression.
            typesAndIdGroups.Add(typesAndIds.Where(x => x.Type == (int)TypeOfFormation.ProducingFormationId));
            typesAndIdGroups.Add(typesAndIds.Where(x => x.Type == (int)TypeOfFormation.ProductionVolumeHistoryFormationNameId));
            typesAndIdGroups.Add(typesAndIds.Where(x => x.Type == (int)TypeOfFormation.Both));

            foreach (var idgroup in typesAndIdGroups)
            {
                if (idgroup.Any())
                {
                    // All entries in a group share one Type, so the first one decides which
                    // expressions the group gets.
                    var type = idgroup.First().Type;
                    foreach (var idChunk in idgroup.Slice(1000).ToList())
                    {
                        var oneExpression = new StringBuilder();
                        // Both yields two expressions per chunk, one for each target. For ids 5
                        // and 7 of type ProducingFormationId the chunk gives
                        // (b.ProducingFormationId!=null&&new
                        // List<int?>(){5,7}.Contains(b.ProducingFormationId)).
                        if (type == (int)TypeOfFormation.ProducingFormationId || type == (int)TypeOfFormation.Both)
                        {
                            oneExpression.Append("(b.ProducingFormationId!=null&&new List<int?>(){");
                            oneExpression.Append(String.Join(",", idChunk.Select(x => x.Id)));
                            oneExpression.Append("}.Contains(b.ProducingFormationId))");


                            responseBag.Add(oneExpression.ToString());
                        }

                        if (type == (int)TypeOfFormation.ProductionVolumeHistoryFormationNameId || type == (int)TypeOfFormation.Both)
                        {
                            oneExpression = new StringBuilder();
                            // Matches wells with at least one production history whose formation
                            // name id is in the chunk.
                            oneExpression.Append("(b.ProductionVolumeHistories.Any(p=>(p.FormationNameId!=null&&new List<int?>(){");
                            oneExpression.Append(String.Join(",", idChunk.Select(x => x.Id)));
                            oneExpression.Append("}.Contains(p.FormationNameId))))");


                            responseBag.Add(oneExpression.ToString());
                        }
                    }
                }
            }

            return responseBag;
        }


        IEnumerable<string> BuildExpressStringForNull(Category.Category category, params object[] values)
        {
            var expressions = new List<string>();
            var type = (int)values[0];

            //for producing formation
            if (type == (int)TypeOfFormation.ProducingFormationId || type == (int)TypeOfFormation.Both)
            {
                // -1 counts as empty alongside null.
                var exp = String.Format("b.ProducingFormationId == null || b.ProducingFormationId == -1");
                expressions.Add(exp);
            }
            if (type == (int)TypeOfFormation.ProductionVolumeHistoryFormationNameId || type == (int)TypeOfFormation.Both)
            {
                // True when no history has a non-empty formation name, which includes wells with
                // no histories. A type code outside the three leaves the list empty.
                var exp = String.Format("!b.ProductionVolumeHistories.Any(p=>(!string.IsNullOrEmpty(p.FormationName.Name)))");
                expressions.Add(exp);
            }


            return expressions;
        }
    }

    /// <summary>
    /// Pairs a formation type code with a resolved id for BuildExpressionByIds.
    /// </summary>
    public class TypeAndId
    {
        public int Type { get; set; }
        public int Id { get; set; }
    }
}
