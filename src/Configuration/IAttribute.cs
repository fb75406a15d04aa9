using System;
using System.Data;

namespace ALTADOR.ALTADOR2.Configuration
{
    #region Interface Definition

    /// <summary>
    /// Defines an object as an "attribute". Attributes provide query text and data to candidate queries. Because
    /// attributes are responsible for maintaining the query strings they provide, they can access necessary dependent
    /// data directly.
    /// </summary>
    public interface IAttribute
    {
        #region Public Properties

        /// <summary>
        /// Gets numeric identifier from ALTADOR_Data.dbo.SizingAttributes table.
        /// </summary>
        /// <value>Numeric attribute identification.</value>
        AttributeIds AttributeId { get; }

        /// <summary>
        /// Gets command parameter associated with this instance.
        /// </summary>
        /// <value>ADO.NET command parameter.</value>
        IDataParameter Parameter { get; }

        /// <summary>
        /// Gets text for data query into ALTADOR_Data.dbo to access this attribute's options.
        /// </summary>
        /// <value>Attribute data query text.</value>
        string QueryText { get; }

        #endregion Public Properties

        #region Public Events

        /// <summary>
        /// Occurs when a new option is selected from the available pool.
        /// </summary>
        event EventHandler SelectedOptionChanged;

        #endregion Public Events

        #region Public Properties

        /// <summary>
        /// Gets or sets the value of the option that has been chosen (or set).
        /// </summary>
        object SelectedValue { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Overrides default implementation to provide attribute name.
        /// </summary>
        /// <returns><see cref="object.ToString"/>Attribute name.</returns>
        string ToString();

        #endregion Public Methods
    }

    /// <summary>
    /// Defines an object as an "typed attribute". Typed attributes provide the same formatted data as attributes. The
    /// only difference is that the data is provided in a specific type that is "wrapped" around dynamically accquired
    /// data, once that data is accquired. (e.g. a value of '273' could become '273 <see cref="ClassisRating">5#, CL150</see>'.
    /// </summary>
    /// <typeparam name="T">Type of data that the object will wrap with database response.</typeparam>
    /// <remarks>See comments in the <see cref="IAttribute"/> interface definition above.</remarks>
    public interface IAttribute<T>
    {
        #region Public Properties

        /// <summary>
        /// Gets numeric identifier from ALTADOR_Data.dbo.SizingAttributes table.
        /// </summary>
        /// <value>Numeric attribute identification.</value>
        AttributeIds AttributeId { get; }

        /// <summary>
        /// Gets command parameter associated with this instance.
        /// </summary>
        /// <value>ADO.NET command parameter.</value>
        IDataParameter Parameter { get; }

        /// <summary>
        /// Gets text for data query into ALTADOR_Data.dbo to access this attribute's options.
        /// </summary>
        /// <value>Attribute data query text.</value>
        string QueryText { get; }

        /// <summary>
        /// Gets or sets the data item representing the selected option.
        /// </summary>
        /// <value>Wrapped data type instance from available options.</value>
        T SelectedValue { get; set; }

        #endregion Public Properties

        #region Public Events

        /// <summary>
        /// Occurs when a new option is selected from the available pool.
        /// </summary>
        event EventHandler SelectedOptionChanged;

        #endregion Public Events

        #region Public Methods

        /// <summary>
        /// toString override (documentation performed by IAttribute).
        /// </summary>
        string ToString();

        #endregion Public Methods
    }

    #endregion Interface Definition
}
