namespace ALTADOR.ALTADOR2.Configuration
{
    /// <summary>
    /// Fufills the conversion of system respones to typed objects.
    /// </summary>
    /// <typeparam name="T">Type of value to return.</typeparam>
    public interface IConvertible<T>
    {
        /// <summary>
        /// Converts query/response data table item response to configured type.
        /// </summary>
        /// <param name="values">A complete data row to pass as arguments.</param>
        /// <returns>Object with converted value(s).</returns>
        T WrapToValue(object[] values);
    }
}
