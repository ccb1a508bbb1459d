/*
 * Lets a design-time serializer rebuild a SeriesList from code. It converts the SeriesList to an
 * InstanceDescriptor that names a twelve-argument SeriesList constructor and the values to pass to
 * it. All other conversions fall through to the TypeConverter defaults.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace Hippo
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;

	internal class SeriesItemConverter : TypeConverter 
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return base.CanConvertFrom(context, sourceType);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{

			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
		{
			try
			{
				if (destinationType == typeof(InstanceDescriptor))
				{
					SeriesList seriesList = (SeriesList)value;
					// Parameter types must match a SeriesList constructor in this order. The value
					// array below fills the same positions, so Margin and Transparency land in the
					// two int slots and IsShow3D in the bool.
					ConstructorInfo ci = typeof(SeriesList).GetConstructor(new Type[] 
			{

				typeof(ChartType),
				typeof(StackType),
				typeof(CoordinateType),
				typeof(SeriesCollection),
				typeof(GraphArea),
				typeof(AxisFactors),
				typeof(CultureInfo),
				typeof(Descriptions),
				typeof(Title),					
				typeof(int),
				typeof(int),
				typeof(bool),
			});

					object[] obj=new object[]
			{
				seriesList.ChartType,
				seriesList.StackType,
				seriesList.CoorcinateType,
				seriesList.SeriesCollection,
				seriesList.GraphArea,
				seriesList.AxisFactor,
				seriesList.CultureInfo,
				seriesList.Description,
				seriesList.GraphTitle,
				seriesList.Margin,
				seriesList.Transparency,
				seriesList.IsShow3D
			};

					return new InstanceDescriptor(ci, obj);
				}
			}
			catch
			{

			}
			// Reached for any other destination type. It is also reached when the cast or
			// descriptor building throws, since the catch discards the exception.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
