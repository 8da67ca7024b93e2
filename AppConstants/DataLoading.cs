namespace AppConstants
{
    /// <summary>Constants of the data loaders (the DLIS import, 029).</summary>
    public static class DataLoading
    {
        /// <summary>How a load writes the file's header parameters into the well's log and well attributes.</summary>
        public enum LoadHeaderParameters
        {
            /// <summary>Fills the attributes that are blank.</summary>
            Set,
            /// <summary>Keeps the well's values: fills blanks, and coordinates only while they are 0.</summary>
            UseDefaultOnly,
            /// <summary>The file's values replace the well's.</summary>
            UseDataValues,
            KeepExisting = UseDefaultOnly,
            LoadParams = UseDefaultOnly,
            Underwrite = UseDefaultOnly,
            OverwriteParams = UseDataValues,
            Overwrite = UseDataValues
        }
    }
}
