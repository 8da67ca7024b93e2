/*
 * Builds SQL select statements for entity types by reflection and runs them through a
 * QueryService, optionally filling each result's collection properties with further queries.
 * PerformQuery keeps only checked, valid terms, gets the text from BuildSql, records it, then
 * calls itself reflectively for each child collection with the result entity as parent. That
 * parent limits each child query to rows whose foreign key equals the parent's key. BuildSql takes
 * table, column and key names from attributes or naming defaults, and turns each query term into
 * an "in" subquery joined down a pruned tree of child types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using FENVITEC.IP.Database.Entities;
using FENVITEC.IP.Database.Entities.Services;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class SqlQueryHelper
    {
        /// <summary>
        /// Runs one query for T and, when recursive, one more per child collection property of
        /// every result entity, nesting to any depth. Returns null when the service returns null or
        /// reports an exception; that exception is passed out through the out parameter.
        /// </summary>
        public ICollection<T> PerformQuery<T>(QueryService service, dynamic parentEntity, Type primaryEntityType, ICollection<QueryTerm> terms,
            ICollection<string> sqlQueries, bool recursive, out Exception exception)
            where T : class
        {
            exception = null;
            var filteredQueryTerms = FilterOutBadQueryTerms(terms);
            string sql = BuildSql(typeof (T), parentEntity, primaryEntityType,
                filteredQueryTerms);
            // A list created here receives this call's SQL and is passed on to the recursive
            // calls, but the caller's own variable still holds null.
            if (sqlQueries == null)
            {
                sqlQueries = new List<string>();
            }
            sqlQueries.Add(sql);
            var result = service.QueryMetaData<T>(sql);
            if (result == null)
            {
                return null;
            }
            if (result.Exception != null)
            {
                exception = result.Exception;
                return null;
            }
            // The list is materialised so that the recursion below can assign child collections
            // onto the same entity objects that are returned.
            ICollection<T> resultList = result.EntityCollection.Cast<T>().ToList();
            if (recursive)
            {
                foreach (T t in resultList)
                {
                    List<PropertyInfo> propertyInfos = FindChildProperties(t.GetType());
                    foreach (PropertyInfo propertyInfo in propertyInfos)
                    {
                        // The child element type is the first generic argument. For a
                        // List<OrderLine> property, that is OrderLine.
                        Type childType = propertyInfo.PropertyType.GetGenericArguments().First();
                        string methodName = MethodBase.GetCurrentMethod().Name;
                        // GetMethod looks up the name "PerformQuery" in the public methods and
                        // finds this method, which is then closed over the child type for the
                        // call.
                        MethodInfo method = typeof(SqlQueryHelper).GetMethod(methodName);
                        MethodInfo generic = method.MakeGenericMethod(childType);
                        // The current entity becomes the parentEntity of the nested call, which
                        // makes BuildSql add the parent-key constraint. Index 6 is the out slot.
                        object[] args = new object[] { service, t, primaryEntityType, filteredQueryTerms, sqlQueries, recursive, exception };
                        object value = generic.Invoke(this, args);
                        // Invoke copies the callee's out value back into args, so a child failure
                        // stops the whole walk and is reported upward.
                        if (args[6] != null)
                        {
                            exception = (Exception)args[6];
                            return null;
                        }
                        // The returned collection, or null, replaces the property's value on the
                        // entity.
                        propertyInfo.SetValue(t, value, null);
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// Null stays null, which BuildSql later treats as an empty term list. Otherwise only terms
        /// that are both valid and checked are kept.
        /// </summary>
        private ICollection<QueryTerm> FilterOutBadQueryTerms(ICollection<QueryTerm> terms)
        {
            if (terms == null)
            {
                return null;
            }
            return terms.Where(q => q.IsValid() && q.IsChecked).ToList();
        }

        /// <summary>
        /// Builds "select distinct" over the entity's own columns and optionally adds a parent-key
        /// filter. Each applicable term then adds a line of the form "&lt;op&gt; Table.pk in
        /// (select distinct Table.pk from Table &lt;joins&gt; &lt;parent filter&gt; where|and
        /// TermTable.Prop &lt;operand&gt;)".
        /// </summary>
        public string BuildSql(Type entityType, dynamic parentEntity, Type primaryEntityType, ICollection<QueryTerm> queryTerms)
        {
            var sb = new StringBuilder();
            if (queryTerms == null)
            {
                queryTerms = new List<QueryTerm>();
            }
            ICollection<Type> childEntityTypes = new List<Type>();
            // Collects the element types of all collection properties at every depth. A type can
            // be added more than once, which does not affect the Contains test below.
            FindAllChildEntityTypes(entityType, ref childEntityTypes);
            // A term applies to this entity when its selected class is the entity itself or any
            // type reachable through its child collections. Terms with no selected class are
            // dropped here, so later code can dereference SelectedClass.
            var termsForThisClass = queryTerms.Where(qt => qt.SelectedClass != null &&
                (qt.SelectedClass.Type == entityType || childEntityTypes.Contains(qt.SelectedClass.Type))).ToList();
            string tableName = FindTableName(entityType);
            string columnNames = BuildSqlColumnNames(entityType, parentEntity);
            sb.Append(string.Format("select distinct {0} from {1}{2}", columnNames, tableName, Environment.NewLine));
            string join = null;
            if (termsForThisClass.Count > 0)
            {
                join = BuildSqlJoinStatement(entityType, termsForThisClass);
            }
            int numWhere = 0;
            string primaryKey = FindPrimaryKey(entityType);

            string constraint = null;
            // The parent's key property name is found on the parent type, and its value is read
            // from the instance. The matching column in this table comes from FindForeignKey.
            // Example: parent type Order with OrderID = 5 and child OrderLine gives "where
            // OrderLines.OrderID = 5".
            if (parentEntity != null)
            {
                Type parentType = parentEntity.GetType();
                string foreignKey = FindPrimaryKey(parentType);
                var pi = parentType.GetProperty(foreignKey);
                var parentEntityKey = pi.GetValue(parentEntity, null);
                string parentPrimaryKey = FindForeignKey(parentType.Name, entityType);
                constraint = string.Format("where {0}.{1} = {2}", tableName, parentPrimaryKey, parentEntityKey);
                sb.AppendLine(constraint);
                numWhere++;
            }

            // The connective is chosen from the count of conditions already written. Without a
            // parent: the first term gets "where", the second "and", and later ones "or" unless
            // this entity is the primary type. With a parent filter, the first term gets "and",
            // and later terms follow the same "or" rule.
            foreach (QueryTerm queryTerm in termsForThisClass)
            {
                string @operator = "and";
                if (numWhere == 0)
                {
                    @operator = "where";
                }
                if (numWhere > 1 && entityType != primaryEntityType)
                {
                    @operator = "or";
                }
                numWhere++;

                sb.AppendLine(string.Format("{0}{1} {2}.{3} in", Environment.NewLine, @operator, tableName, primaryKey));
                sb.AppendLine(string.Format("(select distinct {0}.{1} from {2}", tableName, primaryKey, tableName));

                if (!String.IsNullOrEmpty(join))
                {
                    sb.AppendLine(join);
                }
                // The parent constraint is repeated inside the subquery. When it is null,
                // AppendLine writes only a line break.
                sb.AppendLine(constraint);
                string formatResult = queryTerm.SelectedOperator.FormatOperand(queryTerm.Operand);
                // The term's own condition opens with "where" when there is no parent constraint
                // in the subquery, and "and" otherwise. The column is qualified by the table of
                // the term's selected class, which the join must bring in.
                sb.AppendLine(string.Format("{0} {1}.{2} {3})", constraint == null ? "where" : "and",
                    FindTableName(queryTerm.SelectedClass.Type), queryTerm.SelectedProperty.Name, formatResult));
            }
            return sb.ToString();
        }

        /// <summary>
        /// A property counts as a child only when its declared type is generic and implements
        /// IEnumerable&lt;T&gt;.
        /// </summary>
        private List<PropertyInfo> FindChildProperties(Type t)
        {
            var childProperties = new List<PropertyInfo>();
            var properties = t.GetProperties();
            foreach (PropertyInfo propertyInfo in properties)
            {
                if (IsPropertyAChildEntityType(propertyInfo))
                {
                    childProperties.Add(propertyInfo);
                }
            }
            return childProperties;
        }

        /// <summary>
        /// Keeps properties that are not child collections and do not carry exactly one NotMapped
        /// attribute. These serve as the column set and are where keys are searched.
        /// </summary>
        private List<PropertyInfo> FindNonChildProperties(Type t)
        {
            var childProperties = new List<PropertyInfo>();
            var properties = t.GetProperties();
            foreach (PropertyInfo propertyInfo in properties)
            {
                if (!IsPropertyAChildEntityType(propertyInfo))
                {
                    var customAttribute = propertyInfo.GetCustomAttributes(typeof (NotMappedAttribute), false);
                    if (customAttribute == null || customAttribute.Length != 1)
                    {
                        childProperties.Add(propertyInfo);
                    }
                }
            }
            return childProperties;
        }

        private void FindAllChildEntityTypes(Type t, ref ICollection<Type> types)
        {
            var properties = t.GetProperties();
            foreach (PropertyInfo propertyInfo in properties)
            {
                if (IsPropertyAChildEntityType(propertyInfo))
                {
                    Type childType = propertyInfo.PropertyType.GetGenericArguments().First();
                    types.Add(childType);
                    FindAllChildEntityTypes(childType, ref types);
                }
            }
        }

        private bool IsPropertyAChildEntityType(PropertyInfo pi)
        {
            bool isChildEntityType = false;
            // Non-generic types such as string, and generic non-collections such as int?, fail one
            // of the two checks. A property declared exactly as IEnumerable<T> also fails, because
            // an interface type's GetInterfaces does not list itself.
            if (!pi.PropertyType.IsGenericType)
            {
                return isChildEntityType;
            }
            var interfaceTypes = pi.PropertyType.GetInterfaces();
            foreach (Type interfaceType in interfaceTypes)
            {
                if (interfaceType.IsGenericType &&
                    interfaceType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>))
                {
                    isChildEntityType = true;
                    break;
                }
            }
            return isChildEntityType;
        }

        /// <summary>
        /// Produces a comma-separated list of table-qualified columns, for example
        /// "Orders.OrderID,Orders.Date".
        /// </summary>
        private string BuildSqlColumnNames(Type entityType, dynamic parentEntity)
        {
            var sb = new StringBuilder();
            string tableName = FindTableName(entityType);
            List<PropertyInfo> propertyInfos = FindNonChildProperties(entityType);

            // we're referencing a 1:1 relationship here.  We need to exclude any property that references the parent entity
            if (parentEntity != null)
            {
                Type parentType = parentEntity.GetType();
                // Only a property whose name equals the parent's runtime type name is removed.
                propertyInfos = propertyInfos.Where(pi => pi.Name != parentType.Name).ToList();
            }

            bool bFirstTime = true;
            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                if (!bFirstTime)
                {
                    sb.Append(",");
                }
                bFirstTime = false;
                sb.Append(string.Format("{0}.{1}", tableName, propertyInfo.Name));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Emits one "inner join" per direct child collection whose element type survives pruning,
        /// then recurses into that child. The property name is used as the joined table name, and
        /// the join pairs this table's primary key with the child's foreign key.
        /// </summary>
        private string BuildSqlJoinStatement(Type entityType, ICollection<QueryTerm> queryTerms)
        {
            var sb = new StringBuilder();
            TreeNode<Type> treeNode = ParseEntityStructureIntoTree(entityType);
            TreeNode<Type> prunedTreeNode = PruneTree(treeNode, queryTerms);
            if (prunedTreeNode == null) // no query terms for this entity
            {
                return null;
            }
            string primaryKey = FindPrimaryKey(entityType);
            string tableName = FindTableName(entityType);
            List<PropertyInfo> childProperties = FindChildProperties(entityType);
            IEnumerable<PropertyInfo> childPropertiesFound = childProperties.Where(
                pi => prunedTreeNode.Contains(new TreeNode<Type>(pi.PropertyType.GetGenericArguments().First())));
            foreach (PropertyInfo childProperty in childPropertiesFound)
            {
                string secondTableName = childProperty.Name;
                Type childType = childProperty.PropertyType.GetGenericArguments().First();
                string foreignKey = FindForeignKey(entityType.Name, childType);
                sb.AppendLine(string.Format("inner join {0} on {1}.{2} = {3}.{4}",
                    secondTableName, tableName, primaryKey, secondTableName, foreignKey));
                // Each recursive call builds and prunes its own tree from the child type. A null
                // result adds only a blank line, and the final Trim removes outer whitespace only.
                sb.AppendLine(BuildSqlJoinStatement(childType, queryTerms));
            }
            return sb.ToString().Trim();
        }


        /// <summary>
        /// Returns null when there are no terms. Otherwise leaves whose type is not a term type are
        /// removed in rounds, so a parent emptied in one round goes in the next. Example: A with
        /// child B with child C and a term on A only: C goes first, then B, and A remains because
        /// it is a term type.
        /// </summary>
        private TreeNode<Type> PruneTree(TreeNode<Type> treeNode, ICollection<QueryTerm> queryTerms)
        {
            var queryTermTypes = queryTerms.Select(qt => qt.SelectedClass.Type);
            if (queryTermTypes.Count() == 0)
            {
                return null;
            }
            while (true)
            {
                var leafNodes = treeNode.Where(tn => tn.Children.Count == 0 && !queryTermTypes.Contains(tn.Data));
                if (leafNodes.Count() == 0)
                {
                    break;
                }
                for (int i = leafNodes.Count() - 1; i >= 0; i--)
                {
                    TreeNode<Type> leafNode = leafNodes.ElementAt(i);
                    if (leafNode.Parent != null)
                    {
                        leafNode.Parent.Children.Remove(leafNode);
                    }
                }
            }
            // After pruning, a root with no children left is kept only when a term targets its own
            // type.
            if (treeNode.Children.Count == 0 && !queryTermTypes.Contains(treeNode.Data))
            {
                return null;
            }
            return treeNode;
        }

        /// <summary>
        /// Looks at [Key] properties among the non-child properties. It prefers one named "id" or
        /// the type name plus "id", compared case-insensitively, and otherwise takes the first
        /// [Key] property. Returns null when there is none. Example: Customer with [Key] CustomerId
        /// gives "CustomerId".
        /// </summary>
        public string FindPrimaryKey(Type entityType)
        {
            string primaryKey = null;
            var properties = FindNonChildProperties(entityType);
            foreach (PropertyInfo propertyInfo in properties)
            {
                var customAttribute = propertyInfo.GetCustomAttributes(typeof(KeyAttribute), false);
                if (customAttribute != null && customAttribute.Length == 1 && customAttribute[0] is KeyAttribute)
                {
                    // primary key needs to be "id" or typename + "id"
                    if (propertyInfo.Name.ToLower() == "id" || 
                            propertyInfo.Name.ToLower() == (entityType.Name.ToLower() + "id"))
                    {
                        primaryKey = propertyInfo.Name;
                        return primaryKey;
                    }
                }
            }
            // if we didn't find a primary key, look for one that's not attached to "id" or typename + "id"
            properties = FindNonChildProperties(entityType);
            foreach (PropertyInfo propertyInfo in properties)
            {
                var customAttribute = propertyInfo.GetCustomAttributes(typeof(KeyAttribute), false);
                if (customAttribute != null && customAttribute.Length == 1 && customAttribute[0] is KeyAttribute)
                {
                    primaryKey = propertyInfo.Name;
                    return primaryKey;
                }
            }
            return null;
        }

        /// <summary>
        /// Defaults to the parent name plus "ID", for example "OrderID". If any non-child property
        /// of the child has a single ForeignKey attribute, the first such attribute's Name is used,
        /// whatever parent it names.
        /// </summary>
        public string FindForeignKey(string parentName, Type childType)
        {
            string foreignKey = parentName + "ID";
            var properties = FindNonChildProperties(childType);
            foreach (PropertyInfo propertyInfo in properties)
            {
                var customAttribute = propertyInfo.GetCustomAttributes(typeof(ForeignKeyAttribute), false);
                if (customAttribute != null && customAttribute.Length == 1 && customAttribute[0] is ForeignKeyAttribute)
                {
                    foreignKey = ((ForeignKeyAttribute)customAttribute[0]).Name;
                    break;
                }
            }
            return foreignKey;
        }
       

        /// <summary>
        /// Defaults to the type name plus "s", for example Order becomes "Orders". A single [Table]
        /// attribute on the type replaces this with its Name.
        /// </summary>
        private string FindTableName(Type entityType)
        {
            string tableName = entityType.Name + "s";
            var customAttribute = entityType.GetCustomAttributes(typeof(TableAttribute), false);
            if (customAttribute != null && customAttribute.Length == 1 && customAttribute[0] is TableAttribute)
            {
                tableName = ((TableAttribute)customAttribute[0]).Name;
            }
            return tableName;
        }


        /// <summary>
        /// A runtime type outside the model namespace is replaced by its base type, going up one
        /// level only.
        /// </summary>
        private Type GetTypeIgnoreProxy(object o)
        {
            var result = o.GetType();
            if (!result.Namespace.Contains("FENVITEC.IP.Database.Entities.Model"))
            {
                result = result.BaseType;
            }
            return result;
        }

        /// <summary>
        /// Builds a tree rooted at the entity type with one child node per collection property,
        /// recursing into each element type, so a type reached along two paths appears twice.
        /// </summary>
        public TreeNode<Type> ParseEntityStructureIntoTree(Type entityType)
        {
            var treeNode = new TreeNode<Type>(entityType);
            List<PropertyInfo> childProperties = FindChildProperties(entityType);
            foreach (PropertyInfo childProperty in childProperties)
            {
                Type childType = childProperty.PropertyType.GetGenericArguments().First();
                treeNode.Add(ParseEntityStructureIntoTree(childType));
            }
            return treeNode;
        }
    }
}
