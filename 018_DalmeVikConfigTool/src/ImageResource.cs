/*
 * Maps configuration items to positions in a shared ImageList held by one static ImageForm.
 * ImageIndex names those positions in list order. The index methods pick a base entry by item
 * type, and the station explorer version shifts it to a state variant. GetImage turns any index
 * into an Image, or null when out of range. A result of -1 means no image.
 */
using System.Drawing;
using System.Windows.Forms;
using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
		/// <summary>
		/// Each item image is followed by its NG variant and then its Disable variant, which
		/// GetStationExplorerImageIndex reaches by adding 1 or 2. Inserting or reordering members
		/// breaks that offset and the match with ImageList positions.
		/// </summary>
		public enum ImageIndex
		{
				Peltetro,
				New,
				Open,
				Save,
				Delete,
				NewGroup,
				NewTag,
				TagFind,
				Help,
				OPC,
				TreeOpen,
				TreeClose,
				ProServerEX,
				ProServerEXNG,
				ProServerExDisable,
				AGP,
				AGPNG,
				AgpDisable,
				GP,
				GPNG,
				GpDisable,
				WinGP,
				WinGPNG,
				WinGpDisable,
				Machine,
				MachineNG,
				MachineDisable,
				SymbolSheet,
				SymbolSheeNG,
				SymbolSheetDisable,
				TagGroup,
				TagGroupNG,
				TagGroupDisable,
				SymbolGroup,
				SymbolGroupNG,
				SymbolGroupDisable,
				AnalogTag,
				AnalogTagNG,
				AnalogTagDisable,
				DigitalTag,
				DigitalTagNG,
				DigitalTagDisable,
				StringTag,
				StringTagNG,
				StringTagDisable,
				Branch,
				Tag
		}
		
		public class ImageResource
		{
				public static ImageList ImageList { get { return _ImageForm.ImageList; } }

				/// <summary>
				/// Created once when the class is first used; every caller shares this form's
				/// ImageList.
				/// </summary>
				private static ImageForm _ImageForm = new ImageForm();

				/// <summary>
				/// Checks the range itself, so a -1 from the index methods gives null.
				/// </summary>
				public static Image GetImage(int imageIndex)
				{
						ImageList.ImageCollection images = ImageList.Images;
						if (imageIndex >= 0 && imageIndex < images.Count)
								return ImageList.Images[imageIndex];
						return null;
				}

				public static Image GetImage(ImageIndex imageIndex)
				{
						// Values outside the enum, such as a cast from an arbitrary int, return
						// null instead of an image.
						if (!System.Enum.IsDefined(typeof(ImageIndex), imageIndex))
								return null;
						int iIndex = (int)imageIndex;
						return GetImage(iIndex);
				}

				public static Image GetStationExplorerImage(ItemManager item)
				{
						int imageIndex = GetStationExplorerImageIndex(item);
						return GetImage(imageIndex);
				}

				public static int GetStationExplorerImageIndex(ItemManager item)
				{
						int imageIndex = -1;
						if (item == null)
								return imageIndex;

						ItemType type = item.ItemType;
						if (type == ItemType.Root)
						{
								imageIndex = (int)ImageIndex.Peltetro;
						}
						else if (type == ItemType.NodeCategory)
						{
								imageIndex = (int)ImageIndex.TreeClose;
						}
						else if (type == ItemType.Node)
						{
								Node node = item as Node;
								if (node != null)
								{
										if (node.NodeType == NodeType.ProServerEX)
												imageIndex = (int)ImageIndex.ProServerEX;
										if (node.NodeType == NodeType.AGP)
												imageIndex = (int)ImageIndex.AGP;
										if (node.NodeType == NodeType.GP)
												imageIndex = (int)ImageIndex.GP;
										if (node.NodeType == NodeType.WinGP)
												imageIndex = (int)ImageIndex.WinGP;
								}
						}
						else if (type == ItemType.Machine)
						{
								imageIndex = (int)ImageIndex.Machine;
						}
						else if (type == ItemType.SymbolSheet)
						{
								imageIndex = (int)ImageIndex.SymbolSheet;
						}
						else if (type == ItemType.TagGroup)
						{
								imageIndex = (int)ImageIndex.TagGroup;
						}
						else if (type == ItemType.TagGroupWithSymbol)
						{
								imageIndex = (int)ImageIndex.SymbolGroup;
						}
						else if (type == ItemType.TagWithDevice || type == ItemType.TagWithSymbol)
						{
								Tag tag = item as Tag;
								if (tag != null)
								{
										if (tag.TagType == TagType.AnalogTag)
												imageIndex = (int)ImageIndex.AnalogTag;
										else if (tag.TagType == TagType.DigitalTag)
												imageIndex = (int)ImageIndex.DigitalTag;
										else if (tag.TagType == TagType.StringTag)
												imageIndex = (int)ImageIndex.StringTag;
								}
						}

						// Any verification result other than Normal picks the NG image
						// (+1). Otherwise a disabled item picks the Disable image (+2). For
						// example, a disabled analog tag goes from AnalogTag to AnalogTagDisable.
						// NG takes precedence over Disable.
						if (item.VerificationResult != ItemVerificationResult.Normal)
						{
								// For example, an NG machine goes from Machine (24) to MachineNG
								// (25).
								imageIndex += (int)1;
						}
						else if (!item.Enable)
						{
								imageIndex += (int)2;
						}

						return imageIndex;
				}

				/// <summary>
				/// Only Root and items with Normal get an image here. Every other
				/// verification result yields -1.
				/// </summary>
				public static int GetItemIDViewImageIndex(ItemManager item)
				{
						int imageIndex = -1;
						if (item == null)
								return imageIndex;

						ItemType type = item.ItemType;
						// Root is checked first, so it gets the OPC image whatever its
						// verification result.
						if (item.ItemType == ItemType.Root)
						{
								imageIndex = (int)ImageIndex.OPC;
						}
						else if (item.VerificationResult == ItemVerificationResult.Normal)
						{
								// Among Normal items, both tag types share the Tag image. Every
								// other type shows as Branch.
								if (type == ItemType.TagWithDevice || type == ItemType.TagWithSymbol)
										imageIndex = (int)ImageIndex.Tag;
								else
										imageIndex = (int)ImageIndex.Branch;
						}
						return imageIndex;
				}
		}
}
