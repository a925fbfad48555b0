/*
 * Binding converter that turns a boolean flag into one of two icon images; it works in one
 * direction only.
 */
using FenreLor.Modelo;
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace FenreLor.Converter
{
    public class FavoritoColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true picks the active icon; false, null or any value that is not a bool
            // gets the normal one.
            return (value is bool && (bool)value) ? ImageSource.FromFile("activoc.png") : ImageSource.FromFile("normalc.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
