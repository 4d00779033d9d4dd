namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender values to be used with AdRequest.Builder.setGender().
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is 0 and the value of any unset Gender.
        /// </summary>
        Unknown, Male, Female
    }
}
