namespace FENVITEC.IP.Core.Curves
{
    /// <summary>The rules on a curve set's short name.</summary>
    public static class CurveSet
    {
        /// <summary>
        /// A short name is not empty and holds no ':' (which parts the set from the curve in a full
        /// curve name) and no ';'. With trimSpaces the spaces around the name are ignored, as the
        /// name typed in a box is trimmed; otherwise they make it invalid. False, with the reason in
        /// message, for an invalid name.
        /// </summary>
        public static bool ValidateSetShortName(string shortName, out string message, bool trimSpaces)
        {
            string name = shortName ?? "";
            if (trimSpaces)
                name = name.Trim();
            if (name.Trim().Length == 0)
                message = "A curve set needs a name.";
            else if (name != name.Trim())
                message = "A curve set name may not start or end with a space.";
            else if (name.IndexOfAny(new[] { ':', ';' }) >= 0)
                message = "A curve set name may not hold ':' or ';'.";
            else
                message = "";
            return message.Length == 0;
        }
    }
}
