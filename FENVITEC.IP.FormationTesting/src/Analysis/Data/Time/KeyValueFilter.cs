/*
 * Predicate over a key and its value that returns true to accept the pair.
 */
namespace FENVITEC.IP.FormationTesting.Analysis.Data.Time
{
    public delegate bool KeyValueFilter<K, V>(K key, V value);
}
