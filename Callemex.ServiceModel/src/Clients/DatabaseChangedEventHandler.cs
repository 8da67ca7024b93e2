namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// Handles a database changed event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="DatabaseChangedEventArgs"/> instance containing the event data.</param>
    public delegate void DatabaseChangedEventHandler(object sender, DatabaseChangedEventArgs e);
}
