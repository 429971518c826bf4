namespace ElviLix
{
	public class CollectionData
	{
		/// <summary>
		/// Kinds of download for PatchCollection's eventType, as the int values the patch loaders
		/// pass (PatchCollectionContants: 1 patch, 2 whole package).
		/// </summary>
		public static class DataTypeEnum
		{
			public const int DataTypeGame = 2;
		}
	}
}
