/// <summary>
/// A customer.
/// </summary>
public sealed class CustomerRecord
{
    /// <summary>
    /// Initializes a new instance of the CustomerRecord class.
    /// </summary>
    public CustomerRecord()
    {
    }

    /// <summary>
    /// Initializes a new instance of the CustomerRecord class for a stored customer.
    /// </summary>
    /// <param name="id">The customer's id.</param>
    public CustomerRecord(int id)
    {
        this.Id = id;
    }

    /// <summary>Gets or sets the customer's id.</summary>
    public int Id { get; set; }

    /// <summary>Gets or sets the customer's name.</summary>
    public string Name { get; set; }

    /// <summary>Gets or sets the customer's phone.</summary>
    public string Phone { get; set; }

    /// <summary>Gets or sets the customer's mobile.</summary>
    public string Mobile { get; set; }

    /// <summary>Gets or sets the customer's email.</summary>
    public string Email { get; set; }

    /// <summary>Gets or sets the customer's address.</summary>
    public string Address { get; set; }

    /// <summary>Gets or sets the customer's country.</summary>
    public string Country { get; set; }

    /// <summary>Gets or sets the customer's city.</summary>
    public string City { get; set; }

    /// <summary>Gets the customer's id.</summary>
    /// <returns>The id.</returns>
    public int GetId()
    {
        return this.Id;
    }

    /// <summary>Sets the customer's id.</summary>
    /// <param name="value">The id.</param>
    public void SetId(int value)
    {
        this.Id = value;
    }

    /// <summary>Gets the customer's name.</summary>
    /// <returns>The name.</returns>
    public string GetName()
    {
        return this.Name;
    }

    /// <summary>Sets the customer's name.</summary>
    /// <param name="value">The name.</param>
    public void SetName(string value)
    {
        this.Name = value;
    }

    /// <summary>Gets the customer's mobile.</summary>
    /// <returns>The mobile.</returns>
    public string GetMobile()
    {
        return this.Mobile;
    }

    /// <summary>Sets the customer's mobile.</summary>
    /// <param name="value">The mobile.</param>
    public void SetMobile(string value)
    {
        this.Mobile = value;
    }

    /// <summary>Gets the customer's address.</summary>
    /// <returns>The address.</returns>
    public string GetAddress()
    {
        return this.Address;
    }

    /// <summary>Sets the customer's address.</summary>
    /// <param name="value">The address.</param>
    public void SetAddress(string value)
    {
        this.Address = value;
    }

    /// <summary>Gets the customer's phone.</summary>
    /// <returns>The phone.</returns>
    public string GetPhone()
    {
        return this.Phone;
    }

    /// <summary>Sets the customer's phone.</summary>
    /// <param name="value">The phone.</param>
    public void SetPhone(string value)
    {
        this.Phone = value;
    }

    /// <summary>Gets the customer's country.</summary>
    /// <returns>The country.</returns>
    public string GetCountry()
    {
        return this.Country;
    }

    /// <summary>Sets the customer's country.</summary>
    /// <param name="value">The country.</param>
    public void SetCountry(string value)
    {
        this.Country = value;
    }

    /// <summary>Gets the customer's email.</summary>
    /// <returns>The email.</returns>
    public string GetEmail()
    {
        return this.Email;
    }

    /// <summary>Sets the customer's email.</summary>
    /// <param name="value">The email.</param>
    public void SetEmail(string value)
    {
        this.Email = value;
    }

    /// <summary>Gets the customer's city.</summary>
    /// <returns>The city.</returns>
    public string GetCity()
    {
        return this.City;
    }

    /// <summary>Sets the customer's city.</summary>
    /// <param name="value">The city.</param>
    public void SetCity(string value)
    {
        this.City = value;
    }
}
