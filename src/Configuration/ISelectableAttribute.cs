using System;
using System.Collections.Generic;
using System.Data;

namespace ALTADOR.ALTADOR2.Configuration
{
    #region ISelectableAttribute

    /// <summary>
    /// Provides options as subset specifier for an attribute. This interface was required to compensate for the lack of
    /// covariance and contravariance inheritance of generic types.
    /// </summary>
    public interface ISelectableAttribute : IAttribute
    {
        #region Public Properties

        /// <summary>
        /// Gets enumeration of dependent parameters used by this attribute's query text.
        /// </summary>
        /// <value>Query-text dependency parameters.</value>
        IEnumerable<IDataParameter> Dependencies { get; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the current pool of options available to this attribute.
        /// </summary>
        /// <returns>Available options.</returns>
        Option[] GetOptions();

        #endregion Public Methods

        #region Public Events

        /// <summary>Occurs when the selection of applicable options is updated - options requiring updates from this
        /// attribute should handle these events.</summary>
        event EventHandler OptionsUpdated;

        #endregion Public Events

        #region Public Methods

        /// <summary>
        /// Overrides default implementation to provide attribute name.
        /// </summary>
        /// <returns><see cref="object.ToString"/>Attribute name and total number of available options.</returns>
        string ToString();

        /// <summary>
        /// Refreshes the pool of options available to this attribute.
        /// </summary>
        void UpdateOptions();

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating if there are any named parameters whose names and types should be added to the
        /// adapter command.
        /// </summary>
        /// <value>Whether to data adapter command with named parameters or not.</value>
        bool UsesNamedParameters { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Specifies a typed implementation of an <see cref="ISelectableAttribute"/> option set.
    /// </summary>
    /// <typeparam name="T">Option container type.
    /// </typeparam>
    /// <remarks>See comments in the <see cref="ISelectableAttribute"/> interface definition above.</remarks>
    public interface ISelectableAttribute<T>
    {
        #region Public Properties

        /// <summary>
        /// Gets numeric identifier from ALTADOR_Data.dbo.SizingAttributes table.
        /// </summary>
        /// <value>Numeric attribute identification.</value>
        AttributeIds AttributeId { get; }

        /// <summary>
        /// Gets enumeration of dependent parameters used by this attribute's query text.
        /// </summary>
        /// <value>Query-text dependency parameters.</value>
        IEnumerable<IDataParameter> Dependencies { get; }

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

        /// <summary>
        /// Gets or sets a value indicating if there are any named parameters whose names
        /// and types should be added to the adapter command.
        /// </summary>
        /// <value>Whether to data adapter command with named parameters or not.</value>
        bool UsesNamedParameters { get; set; }

        #endregion Public Properties

        #region Public Events

        /// <summary>
        /// Occurs when a new option is selected from the available pool.
        /// </summary>
        event EventHandler SelectedOptionChanged;

        #endregion Public Events

        #region Public Methods

        /// <summary>
        /// Gets the current pool of options available to this attribute.
        /// </summary>
        /// <returns>ALTADOR.ALTADOR2.Configuration.Option&lt;T&gt; instances.</returns>
        T[] GetOptions();

        /// <summary>
        /// toString override (documentation performed by IAttribute).
        /// </summary>
        string ToString();

        #endregion Public Methods
    }
    #endregion ISelectableAttribute
}
