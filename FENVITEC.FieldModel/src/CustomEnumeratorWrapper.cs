namespace FENVITEC.FieldModel
{
    public partial class CustomEnumeratorWrapper<T>
    {
        /// <summary>
        /// Creates the one wrapper item that Current hands out; subclasses make a more derived item.
        /// </summary>
        protected virtual object NewWrapper()
        {
            return new T();
        }
    }
}
