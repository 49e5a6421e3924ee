namespace SOLTATRO.LCModel.Core.Cellar
{
	/// <summary>
	/// The kind of a model property, as the ModelProperty attribute gives it.
	/// </summary>
	public enum CellarPropertyType
	{
		Boolean,
		Integer,
		String,
		MultiString,
		Unicode,
		MultiUnicode,
		OwningAtomic,
		ReferenceAtomic,
		OwningCollection,
		ReferenceCollection,
		OwningSequence,
		ReferenceSequence
	}
}
