using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;
using Microsoft.Win32;

namespace Infragistics.Win
{
    /// <summary>
	/// MicrosoftColorTable
	/// </summary>
	public sealed class Office2003ColorTable : MicrosoftColorTable
	{
		/// <summary>
		/// Each array holds one colour per theme index. Slots 0 to 2 are fixed palettes. Slot 3 is
		/// the non-themed slot, and OnRefreshNonThemeColors fills it from system colours. Every
		/// array must keep exactly 4 entries, because the getters index it by CurrentThemeIndex.
		/// </summary>
		static Office2003ColorTable()
		{

			#region Static Member Initialization

			// Color.Empty in slot 3 is a placeholder. The first refresh overwrites it, because
			// isNonThemeRefreshNeeded starts true.
			toolbarGradientLight = new Color[] { 
				Color.FromArgb(220, 235, 254), 
				Color.FromArgb( 244, 247, 222 ),
				Color.FromArgb( 243, 244, 250 ),
				Color.Empty
			};

			toolbarGradientDark = new Color[] { 
				Color.FromArgb( 129, 169, 226 ), 
				Color.FromArgb( 183, 198, 145 ),
				Color.FromArgb( 153, 151, 181 ),
				Color.Empty
			}; 

			mainMenuBarGradientLight = new Color[] { 
				Color.FromArgb( 195, 218, 249 ), 
				Color.FromArgb( 242, 240, 228 ),
				Color.FromArgb( 243, 243, 247 ),
				Color.Empty
			};

			mainMenuBarGradientDark = new Color[] { 
				Color.FromArgb( 158, 190, 245 ), 
				Color.FromArgb( 217, 217, 167 ),
				Color.FromArgb( 215, 215, 229 ),
				Color.Empty
			}; 

			dockAreaGradientLight = new Color[] { 
				Color.FromArgb( 195, 218, 249 ), 
				Color.FromArgb( 242, 240, 228 ),
				Color.FromArgb( 243, 243, 247 ),
				Color.Empty
			};

			dockAreaGradientDark = new Color[] { 
				Color.FromArgb( 158, 190, 245 ), 
				Color.FromArgb( 217, 217, 167 ),
				Color.FromArgb( 215, 215, 229 ),
				Color.Empty
			}; 

			quickCustomizeGradientLight = new Color[] { 
				Color.FromArgb( 117, 166, 241 ), 
				Color.FromArgb( 176, 194, 140 ),
				Color.FromArgb( 179, 178, 200 ),
				Color.Empty
			};

			quickCustomizeGradientDark = new Color[] { 
				Color.FromArgb( 6, 59, 150 ), 
				Color.FromArgb( 96, 119, 107 ),
				Color.FromArgb( 118, 116, 146 ), 
				Color.Empty
			}; 

			popupMenuToolOpenGradientLight = new Color[] { 
				Color.FromArgb( 227, 239, 255 ), 
				Color.FromArgb( 236, 240, 213 ),
				Color.FromArgb( 232, 233, 241 ),
				Color.Empty
			};

			popupMenuToolOpenGradientDark = new Color[] { 
				Color.FromArgb( 147, 181, 231 ), 
				Color.FromArgb( 194, 206, 159 ),
				Color.FromArgb( 186, 185, 205 ),
				Color.Empty
			}; 

			menuIconAreaExpandedGradientLight = new Color[] { 
				Color.FromArgb( 203, 221, 246 ), 
				Color.FromArgb( 230, 230, 209 ),
				Color.FromArgb( 215, 215, 226 ),
				Color.Empty
			};

			menuIconAreaExpandedGradientDark = new Color[] { 
				Color.FromArgb( 121, 161, 220 ), 
				Color.FromArgb( 164, 180, 120 ),
				Color.FromArgb( 128, 126, 158 ),
				Color.Empty
			}; 

			menuIconAreaGradientLight = new Color[] { 
				Color.FromArgb( 227, 239, 255 ), 
				Color.FromArgb( 255, 255, 237 ),
				Color.FromArgb( 249, 249, 255 ),
				Color.Empty
			};

			menuIconAreaGradientDark = new Color[] { 
				Color.FromArgb( 135, 173, 228 ), 
				Color.FromArgb( 184, 199, 146 ),
				Color.FromArgb( 159, 157, 185 ),
				Color.Empty
			}; 

			menuExpandButtonGradientLight = new Color[] { 
				Color.FromArgb( 227, 239, 254 ), 
				Color.FromArgb( 233, 237, 209 ),
				Color.FromArgb( 232, 232, 241 ),
				Color.Empty
			}; 

			menuExpandButtonGradientDark = new Color[] { 
				Color.FromArgb( 129, 169, 226 ), 
				Color.FromArgb( 184, 198, 147 ),
				Color.FromArgb( 176, 174, 197 ),
				Color.Empty
			}; 

			menuDroppedBackColor = new Color[] { 
				Color.FromArgb( 246, 246, 246 ),
				Color.FromArgb( 244, 244, 238 ),
				Color.FromArgb( 253, 250, 255 ),
				Color.Empty
			};

			highlightPressedGradientLight = new Color[] { 
				Color.FromArgb( 255, 211, 142 ), 
				Color.FromArgb( 255, 211, 142 ),
				Color.FromArgb( 255, 211, 142 ),
				Color.Empty
			};

			highlightPressedGradientDark = new Color[] { 
				Color.FromArgb( 254, 145, 78 ), 
				Color.FromArgb( 254, 145, 78 ),
				Color.FromArgb( 254, 145, 78 ),
				Color.Empty
			}; 

			highlightMouseDownGradientLight = new Color[] { 
				Color.FromArgb( 255, 211, 142 ), 
				Color.FromArgb( 255, 211, 142 ),
				Color.FromArgb( 255, 211, 142 ),
				Color.Empty
			};

			highlightMouseDownGradientDark = new Color[] { 
				Color.FromArgb( 254, 145, 78 ), 
				Color.FromArgb( 254, 145, 78 ),
				Color.FromArgb( 254, 145, 78 ),
				Color.Empty
			}; 

			highlightNotPressedGradientLight = new Color[] { 
				Color.FromArgb( 255, 244, 204 ), 
				Color.FromArgb( 255, 244, 204 ),
				Color.FromArgb( 255, 244, 204 ),
				Color.Empty
			};

			highlightNotPressedGradientDark = new Color[] { 
				Color.FromArgb( 255, 208, 145 ),
				Color.FromArgb( 255, 208, 145 ),
				Color.FromArgb( 255, 208, 145 ),
				Color.Empty
			}; 

			highlightQuickCustomizeGradientLight = new Color[] { 
				Color.FromArgb( 255, 248, 211 ),
				Color.FromArgb( 255, 248, 211 ),
				Color.FromArgb( 255, 248, 211 ), 
				Color.Empty
			};

			highlightQuickCustomizeGradientDark = new Color[] { 
				Color.FromArgb( 255, 193, 118 ), 
				Color.FromArgb( 255, 193, 118 ),
				Color.FromArgb( 255, 193, 118 ), 
				Color.Empty
			}; 

			highlightQuickCustomizeFloating = new Color[] { 
				Color.FromArgb( 255, 238, 194 ),	 
				Color.FromArgb( 255, 238, 194 ),	
				Color.FromArgb( 255, 238, 194 ),	
				Color.Empty	
			};

			highlightPopupMenuItem = new Color[] { 
				Color.FromArgb( 255, 238, 194 ), 
				Color.FromArgb( 255, 238, 194 ), 
				Color.FromArgb( 255, 238, 194 ), 
				Color.Empty 
			};

			pressedGradientLight = new Color[] { 
				Color.FromArgb( 255, 213, 140 ), 
				Color.FromArgb( 255, 213, 140 ),
				Color.FromArgb( 255, 213, 140 ), 
				Color.Empty 
			};

			pressedGradientDark = new Color[] { 
				Color.FromArgb( 255, 173, 85 ), 
				Color.FromArgb( 255, 173, 85 ), 
				Color.FromArgb( 255, 173, 85 ) ,
				Color.Empty
			}; 

			addRemoveHighlight = new Color[] { 
				Color.FromArgb( 254, 128, 62 ), 
				Color.FromArgb( 254, 128, 62 ), 
				Color.FromArgb( 254, 128, 62 ),
				Color.Empty
			}; 

			addRemoveOpenHighlight = new Color[] { 
				Color.FromArgb( 203, 225, 252 ), 
				Color.FromArgb( 216, 227, 182 ),
				Color.FromArgb( 214, 211, 231 ),
				Color.Empty
			};

			toolbarUnderline = new Color[] { 
				Color.FromArgb( 59, 97, 156 ), 
				Color.FromArgb( 96, 128, 88 ),
				Color.FromArgb( 124, 124, 148 ),
				Color.Empty
			};

			floatingToolbarCaption = new Color[] { 
				Color.FromArgb( 42, 102, 201 ), 
				Color.FromArgb( 116, 134, 94 ), 
				Color.FromArgb( 122, 121, 153 ),
				Color.Empty
			}; 

			floatingToolbarCaptionText = new Color[] { 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ),
				Color.FromArgb( 255, 255, 255 ), 
				Color.Empty
			}; 

			toolBorder = new Color[] { 
				Color.FromArgb( 0, 0, 128 ), 
				Color.FromArgb( 63, 93, 56 ),
				Color.FromArgb( 75, 75, 111 ),
				Color.Empty
			};

			popupMenuBorder = new Color[] { 
				Color.FromArgb( 0, 45, 150 ), 
				Color.FromArgb( 117, 141, 94 ),
				Color.FromArgb( 124, 124, 148 ),
				Color.Empty
			}; 

			grabHandleDarkSquare = new Color[] { 
				Color.FromArgb( 39, 65, 118 ), 
				Color.FromArgb( 81, 94, 51 ), 
				Color.FromArgb( 84, 84, 117 ), 
				Color.Empty
			};

			grabHandleLightSquare = new Color[] { 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ), 
				Color.Empty
			}; 

			separatorLight = new Color[] { 
				Color.FromArgb( 241, 249, 255 ),
				Color.FromArgb( 244, 247, 222 ), 
				Color.FromArgb( 255, 255, 255 ), 
				Color.Empty
			}; 

			separatorDark = new Color[] { 
				Color.FromArgb( 106, 140, 203 ), 
				Color.FromArgb( 96, 128, 88 ),
				Color.FromArgb( 110, 109, 143 ),
				Color.Empty
			}; 

			toolbarCornerShadowLight = new Color[] { 
				Color.FromArgb( 189, 213, 250 ),
				Color.FromArgb( 229, 231, 192 ),
				Color.FromArgb( 229, 229, 239 ),
				Color.Empty
			}; 

			toolbarCornerShadowMedium = new Color[] { 
				Color.FromArgb( 155, 190, 244 ),
				Color.FromArgb( 214, 225, 184 ),
				Color.FromArgb( 215, 214, 227 ),
				Color.Empty
			}; 

			toolbarCornerShadowDark = new Color[] { 
				Color.FromArgb( 62, 109, 185 ), 
				Color.FromArgb( 169, 180, 168 ), 
				Color.FromArgb( 181, 180, 197 ),
				Color.Empty
			}; 

			quickCustomizeOpenGradientLight = new Color[] { 
				Color.FromArgb( 255, 217, 149 ),
				Color.FromArgb( 255, 217, 149 ),
				Color.FromArgb( 255, 217, 149 ),
				Color.Empty
			};

			quickCustomizeOpenGradientDark = new Color[] { 
				Color.FromArgb( 254, 149, 82 ), 
				Color.FromArgb( 254, 149, 82 ), 
				Color.FromArgb( 254, 149, 82 ),
				Color.Empty
			}; 

			quickCustomizeOpenFloating = new Color[] { 
				Color.FromArgb( 203, 225, 252 ),
				Color.FromArgb( 216, 227, 182 ),
				Color.FromArgb( 214, 211, 231 ),
				Color.Empty
			}; 

			menuItemCheckmark = new Color[] { 
				Color.FromArgb( 255, 192, 111 ), 
				Color.FromArgb( 255, 192, 111 ), 
				Color.FromArgb( 255, 192, 111 ), 
				Color.Empty
			}; 

			menuItemCheckmarkHighlight = new Color[] { 
				Color.FromArgb( 254, 128, 62 ), 
				Color.FromArgb( 254, 128, 62 ), 
				Color.FromArgb( 254, 128, 62 ), 
				Color.Empty
			}; 

			tearawayStrip = new Color[] { 
				Color.FromArgb( 169, 199, 240 ), 
				Color.FromArgb( 197, 212, 159 ), 
				Color.FromArgb( 192, 192, 211 ), 
				Color.Empty
			}; 

			floatingControlContainerToolbar = new Color[] { 
				Color.FromArgb( 196, 219, 249 ), 
				Color.FromArgb( 209, 222, 173 ), 
				Color.FromArgb( 219, 218, 228 ), 
				Color.Empty
			}; 

			// From here on, some slot 3 values are fixed system colours and are never recomputed
			// by the refresh. This includes any entries left as Color.Empty and not listed in
			// OnRefreshNonThemeColors.
			outlookNavPaneBorder = new Color[] { 
				Color.FromArgb( 0, 45, 150 ), 
				Color.FromArgb( 96, 128, 88 ),
				Color.FromArgb( 124, 124, 148 ),
				SystemColors.ControlDark,
			}; 

			outlookNavPaneCurrentGroupHeaderGradientLight = new Color[] { 
				Color.FromArgb( 89, 135, 214 ),
				Color.FromArgb( 175, 192, 130 ),
				Color.FromArgb( 168, 167, 191 ),
				SystemColors.ControlDark,
			}; 

			outlookNavPaneCurrentGroupHeaderGradientDark = new Color[] { 
				Color.FromArgb( 7, 59, 150 ), 
				Color.FromArgb( 99, 122, 68 ), 
				Color.FromArgb( 112, 111, 145 ),
				SystemColors.ControlDark
			}; 

			outlookNavPaneCurrentGroupHeaderForecolor = new Color[] { 
				Color.FromArgb( 255, 255, 255 ),
				Color.FromArgb( 255, 255, 255 ),
				Color.FromArgb( 255, 255, 255 ),
				Color.White
			}; 

			outlookNavPaneSelectedGroupHeaderGradientLight = new Color[] { 
				Color.FromArgb( 251, 230, 148 ), 
				Color.FromArgb( 251, 230, 148 ), 
				Color.FromArgb( 251, 230, 148 ),
				Color.Empty
			}; 

			outlookNavPaneSelectedGroupHeaderGradientDark = new Color[] { 
				Color.FromArgb( 238, 149, 21 ),
				Color.FromArgb( 238, 149, 21 ),
				Color.FromArgb( 238, 149, 21 ),
				Color.Empty
			}; 

			outlookNavPaneSelectedGroupHeaderForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.Black
			}; 

			outlookNavPaneHotGroupHeaderGradientLight = new Color[] { 
				Color.FromArgb( 255, 255, 220 ),
				Color.FromArgb( 255, 255, 220 ),
				Color.FromArgb( 255, 255, 220 ),
				Color.Empty
			};

			outlookNavPaneHotGroupHeaderGradientDark = new Color[] { 
				Color.FromArgb( 247, 192, 91 ), 
				Color.FromArgb( 247, 192, 91 ), 
				Color.FromArgb( 247, 192, 91 ), 
				Color.Empty
			}; 

			outlookNavPaneHotGroupHeaderForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.Black
			}; 

			outlookNavPanePressedGroupHeaderGradientLight = new Color[] { 
				Color.FromArgb( 247, 218, 124 ),
				Color.FromArgb( 247, 218, 124 ),
				Color.FromArgb( 247, 218, 124 ),
				Color.Empty
			};

			outlookNavPanePressedGroupHeaderGradientDark = new Color[] { 
				Color.FromArgb( 232, 127, 8 ), 
				Color.FromArgb( 232, 127, 8 ), 
				Color.FromArgb( 232, 127, 8 ), 
				Color.Empty
			}; 

			outlookNavPanePressedGroupHeaderForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ),
				Color.FromArgb( 0, 0, 0 ),
				Color.FromArgb( 0, 0, 0 ),
				SystemColors.HighlightText
			}; 

			outlookNavPaneGroupHeaderGradientLight = new Color[] { 
				Color.FromArgb( 203, 225, 252 ), 
				Color.FromArgb( 234, 240, 207 ),
				Color.FromArgb( 225, 226, 236 ),
				SystemColors.ControlLightLight
			}; 

			outlookNavPaneGroupHeaderGradientDark = new Color[] { 
				Color.FromArgb( 125, 165, 224 ), 
				Color.FromArgb( 177, 192, 140 ), 
				Color.FromArgb( 149, 147, 177 ),
				SystemColors.Control
			}; 

			outlookNavPaneGroupHeaderForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ),
				Color.FromArgb( 0, 0, 0 ),
				SystemColors.ControlText
			}; 

			outlookNavPaneSplitterGradientLight = new Color[] { 
				Color.FromArgb(  89, 135, 214 ),
				Color.FromArgb( 120, 142, 111 ),
				Color.FromArgb( 168, 167, 191 ),
				SystemColors.Control
			}; 

			outlookNavPaneSplitterGradientDark = new Color[] { 
				Color.FromArgb( 14, 66, 156 ), 
				Color.FromArgb(  73,  91,  67 ), 
				Color.FromArgb( 119, 118, 151 ), 
				SystemColors.ControlDark
			}; 

			// All four slots hold the same colour, so the theme has no effect on this element.
			outlookNavPaneSplitterDarkSquare = new Color[] { 
				Color.FromArgb( 40, 50, 71 ), 
				Color.FromArgb( 40, 50, 71 ), 
				Color.FromArgb( 40, 50, 71 ), 
				Color.FromArgb( 40, 50, 71 )
			};

			outlookNavPaneSplitterLightSquare = new Color[] { 
				Color.FromArgb( 249, 249, 251 ), 
				Color.FromArgb( 249, 249, 251 ), 
				Color.FromArgb( 249, 249, 251 ), 
				Color.FromArgb( 249, 249, 251 )
			}; 

			outlookNavPaneSplitterMiddleSquare = new Color[] { 
				Color.FromArgb(  97, 116, 152 ),
				Color.FromArgb(  97, 116, 152 ),
				Color.FromArgb(  97, 116, 152 ),
				Color.FromArgb(  97, 116, 152 )
			}; 

			outlookNavPaneItemAreaBackcolor = new Color[] { 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 )
			}; 

			outlookNavPaneSelectedOverflowButtonGradientLight = new Color[] { 
				Color.FromArgb( 251, 230, 148 ), 
				Color.FromArgb( 251, 230, 148 ), 
				Color.FromArgb( 251, 230, 148 ),
				Color.Empty
			};

			outlookNavPaneSelectedOverflowButtonGradientDark = new Color[] { 
				Color.FromArgb( 238, 149, 21 ),
				Color.FromArgb( 238, 149, 21 ),
				Color.FromArgb( 238, 149, 21 ),
				Color.Empty
			};

			outlookNavPaneHotOverflowButtonGradientLight = new Color[] { 
				Color.FromArgb( 255, 255, 220 ), 
				Color.FromArgb( 255, 255, 220 ), 
				Color.FromArgb( 255, 255, 220 ),
				Color.Empty
			};

			outlookNavPaneHotOverflowButtonGradientDark = new Color[] { 
				Color.FromArgb( 247, 192, 91 ), 
				Color.FromArgb( 247, 192, 91 ), 
				Color.FromArgb( 247, 192, 91 ),
				Color.Empty
			};

			outlookNavPanePressedOverflowButtonGradientLight = new Color[] { 
				Color.FromArgb( 247, 218, 124 ), 
				Color.FromArgb( 247, 218, 124 ), 
				Color.FromArgb( 247, 218, 124 ),
				Color.Empty
			};

			outlookNavPanePressedOverflowButtonGradientDark = new Color[] { 
				Color.FromArgb( 232, 127, 8 ), 
				Color.FromArgb( 232, 127, 8 ), 
				Color.FromArgb( 232, 127, 8 ),
				Color.Empty
			};

			// Transparent in every theme, so the overflow button shows the background behind it.
			outlookNavPaneOverflowButtonBackcolor = new Color[] { 
				Color.Transparent, 
				Color.Transparent, 
				Color.Transparent, 
				Color.Transparent
			}; 

			outlookNavPaneLabelItemGradientLight = new Color[] { 
				Color.FromArgb( 196, 218, 250 ), 
				Color.FromArgb( 242, 241, 228 ),
				Color.FromArgb( 243, 243, 247 ),
				Color.Empty
			};

			outlookNavPaneLabelItemGradientDark = new Color[] { 
				Color.FromArgb( 160, 191, 245 ), 
				Color.FromArgb( 218, 218, 170 ), 
				Color.FromArgb( 216, 216, 230 ), 
				SystemColors.Control
			}; 

			outlookNavPaneItemWithNoImageForeColor = new Color[] { 
				Color.FromArgb( 0, 61, 178 ), 
				Color.FromArgb( 0, 61, 178 ), 
				Color.FromArgb( 0, 61, 178 ), 
				Color.FromArgb( 0, 0, 255 )
			}; 

			taskPaneScrollButton = new Color[] { 
				Color.FromArgb( 169, 199, 240 ), 
				Color.FromArgb( 197, 212, 159 ), 
				Color.FromArgb( 192, 192, 211 ), 
				Color.Empty
			}; 

			taskPaneScrollButtonBorder = new Color[] { 
				Color.FromArgb( 127, 157, 185 ), 
				Color.FromArgb( 164, 185, 127 ), 
				Color.FromArgb( 165, 172, 178 ), 
				Color.Empty
			}; 

			highlightTaskPaneScrollButton = new Color[] { 
				Color.FromArgb( 255, 238, 194 ), 
				Color.FromArgb( 255, 238, 194 ), 
				Color.FromArgb( 255, 238, 194 ), 
				Color.Empty
			}; 

			highlightTaskPaneScrollButtonBorder = new Color[] { 
				Color.FromArgb( 0, 0, 128 ), 
				Color.FromArgb( 63, 96, 56 ), 
				Color.FromArgb( 75, 75, 111 ),
				Color.Empty
			}; 

			taskPaneBorder = new Color[] { 
				Color.FromArgb( 185, 212, 249 ), 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ),
				Color.Empty
			}; 

			taskPaneContentArea = new Color[] { 
				Color.FromArgb( 221, 236, 254 ), 
				Color.FromArgb( 243, 242, 231 ), 
				Color.FromArgb( 238, 238, 244 ), 
				Color.Empty
			}; 

			taskPaneNavigationArea = new Color[] { 
				Color.FromArgb( 74, 122, 201 ), 
				Color.FromArgb( 116, 134, 94 ), 
				Color.FromArgb( 122, 121, 153 ), 
				Color.Empty
			}; 

			taskPaneNavigationToolSeparatorDark = new Color[] { 
				Color.FromArgb( 123, 164, 224 ),
				Color.FromArgb( 181, 196, 143 ),
				Color.FromArgb( 147, 145, 176 ),
				Color.Empty
			};

			taskPaneNavigationToolSeparatorLight = new Color[] { 
				Color.FromArgb( 203, 225, 252 ), 
				Color.FromArgb( 206, 220, 167 ), 
				Color.FromArgb( 225, 226, 236 ), 
				Color.Empty
			}; 

			taskPaneActiveCaptionLight = new Color[] { 
				Color.FromArgb( 255, 213, 140 ), 
				Color.FromArgb( 255, 213, 140 ),
				Color.FromArgb( 255, 213, 140 ),
				Color.Empty
			};

			taskPaneActiveCaptionDark = new Color[] { 
				Color.FromArgb( 255, 166, 76 ), 
				Color.FromArgb( 255, 166, 76 ), 
				Color.FromArgb( 255, 166, 76 ), 
				Color.Empty
			}; 

			highlightPressedTaskPaneNavigationAreaButton = new Color[] { 
				Color.FromArgb( 255, 203, 136 ), 
				Color.FromArgb( 255, 203, 136 ), 
				Color.FromArgb( 255, 203, 136 ), 
				Color.Empty
			}; 

			highlightNotPressedTaskPaneNavigationAreaButton = new Color[] { 
				Color.FromArgb( 255, 223, 154 ), 
				Color.FromArgb( 255, 223, 154 ), 
				Color.FromArgb( 255, 223, 154 ), 
				Color.Empty
			}; 

			mainMenuToolDisabledForecolor = new Color[] { 
				Color.FromArgb( 141, 141, 141 ), 
				Color.FromArgb( 141, 141, 141 ), 
				Color.FromArgb( 141, 141, 141 ), 
				SystemColors.ControlDark
			}; 

			mainMenuToolForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				SystemColors.ControlText
			}; 

			mainMenuToolHighlightForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				SystemColors.MenuText
			}; 

			mainMenuToolHighlightPressedForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				SystemColors.HighlightText
			}; 

			popupMenuToolOpenForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				SystemColors.ControlText
			}; 

			toolDisabledForecolor = new Color[] { 
				Color.FromArgb( 141, 141, 141 ), 
				Color.FromArgb( 141, 141, 141 ), 
				Color.FromArgb( 141, 141, 141 ), 
				SystemColors.ControlDark
			}; 

			toolForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				SystemColors.ControlText
			}; 

			toolHighlightForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				SystemColors.MenuText
			}; 

			toolHighlightPressedForecolor = new Color[] { 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				Color.FromArgb( 0, 0, 0 ), 
				SystemColors.HighlightText
			}; 

			// Tooltip colours follow the system tooltip colours in every theme, not only in slot
			// 3. SystemColors values resolve to the current system setting when drawn.
			toolTipBorder = new Color[] { 
				SystemColors.WindowFrame, 
				SystemColors.WindowFrame, 
				SystemColors.WindowFrame, 
				SystemColors.WindowFrame
			}; 

			toolTipGradientLight = new Color[] { 
				SystemColors.Info, 
				SystemColors.Info, 
				SystemColors.Info, 
				SystemColors.Info
			}; 

			toolTipGradientDark = new Color[] { 
				SystemColors.Info, 
				SystemColors.Info, 
				SystemColors.Info, 
				SystemColors.Info
			}; 

			toolTipForecolor = new Color[] { 
				SystemColors.InfoText, 
				SystemColors.InfoText, 
				SystemColors.InfoText, 
				SystemColors.InfoText
			}; 

			dropDownResizeAreaHandleBackGradientDark = new Color[] { 
				Color.FromArgb( 139, 172, 218 ), 
				Color.FromArgb( 185, 201, 143 ), 
				Color.FromArgb( 160, 157, 186 ), 
				SystemColors.ControlLight
			}; 

			dropDownResizeAreaHandleBackGradientLight = new Color[] { 
				Color.FromArgb( 230, 241, 250 ), 
				Color.FromArgb( 255, 254, 243 ), 
				Color.FromArgb( 250, 252, 254 ), 
				SystemColors.ControlLight
			}; 

			dropDownResizeAreaHandleBorderColor = new Color[] { 
				Color.FromArgb( 60, 98, 161 ), 
				Color.FromArgb( 96, 130, 87 ), 
				Color.FromArgb( 125, 124, 148 ), 
				SystemColors.ControlDark
			}; 

			dropDownResizeAreaHandleForeColor = new Color[] { 
				Color.FromArgb( 37, 66, 117 ), 
				Color.FromArgb( 81, 95, 51 ), 
				Color.FromArgb( 85, 85, 116 ), 
				SystemColors.ControlDark
			}; 

			dropdownResizeGrabHandleDarkSquare = new Color[] { 
				Color.FromArgb( 37, 66, 117 ), 
				Color.FromArgb( 81, 95, 51 ), 
				Color.FromArgb( 85, 85, 116 ), 
				SystemColors.ControlDark
			}; 

			dropdownResizeGrabHandleLightSquare = new Color[] { 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ), 
				Color.FromArgb( 255, 255, 255 ), 
				SystemColors.ControlText
			};

			officeNavBarBackColor = new Color[] { 
				Color.FromArgb( 202, 225, 253 ),
				Color.FromArgb( 216, 227, 182 ),
				Color.FromArgb( 214, 211, 231 ),
				SystemColors.Control
			}; 

			officeNavBarBackColor2 = new Color[] { 
				Color.FromArgb( 124, 163, 225 ),
				Color.FromArgb( 181, 196, 143 ),
				Color.FromArgb( 147, 145, 176 ),
				SystemColors.Control
			}; 

			officeNavBarBorderColor = new Color[] { 
				Color.FromArgb( 11, 43, 150 ), 
				Color.FromArgb( 117, 141, 94 ), 
				Color.FromArgb( 124, 124, 148 ),
				Color.Empty
			}; 

			officeNavBarForeColor = new Color[] { 
				Color.Black, 
				Color.Black, 
				Color.Black, 
				SystemColors.ControlText
			}; 

			officeNavBarItemSelectedBackColor = new Color[] { 
				Color.FromArgb( 252, 227, 150 ), 
				Color.FromArgb( 252, 227, 150 ), 
				Color.FromArgb( 252, 227, 150 ), 
				SystemColors.Control
			}; 

			officeNavBarItemSelectedBackColor2 = new Color[] { 
				Color.FromArgb( 243, 150, 0 ),
				Color.FromArgb( 243, 150, 0 ),
				Color.FromArgb( 243, 150, 0 ),
				SystemColors.Control
			}; 

			officeNavBarItemSelectedBorderColor = new Color[] { 
				Color.FromArgb( 11, 43, 150 ), 
				Color.FromArgb( 117, 141, 94 ), 
				Color.FromArgb( 124, 124, 148 ),
				Color.Empty
			}; 

			officeNavBarItemSelectedForeColor = new Color[] { 
				Color.Black, 
				Color.Black, 
				Color.Black, 
				SystemColors.ControlText
			}; 

			officeNavBarItemHotTrackedBackColor = new Color[] { 
				Color.FromArgb( 255, 255, 221 ), 
				Color.FromArgb( 255, 255, 221 ),
				Color.FromArgb( 255, 255, 221 ),
				SystemColors.Control
			};

			officeNavBarItemHotTrackedBackColor2 = new Color[] { 
				Color.FromArgb( 250, 190, 89 ), 
				Color.FromArgb( 250, 190, 89 ), 
				Color.FromArgb( 250, 190, 89 ), 
				SystemColors.Control
			}; 

			officeNavBarItemHotTrackedBorderColor = new Color[] { 
				Color.FromArgb( 11, 43, 150 ), 
				Color.FromArgb( 117, 141, 94 ), 
				Color.FromArgb( 124, 124, 148 ),
				Color.Empty
			}; 

			officeNavBarItemHotTrackedForeColor = new Color[] { 
				Color.Black, 
				Color.Black, 
				Color.Black, 
				SystemColors.ControlText
			}; 

			officeNavBarItemPressedBackColor = new Color[] { 
				Color.FromArgb( 240, 126, 0 ), 
				Color.FromArgb( 240, 126, 0 ), 
				Color.FromArgb( 240, 126, 0 ), 
				SystemColors.Control
			}; 

			officeNavBarItemPressedBackColor2 = new Color[] { 
				Color.FromArgb( 247, 220, 120 ), 
				Color.FromArgb( 247, 220, 120 ), 
				Color.FromArgb( 247, 220, 120 ), 
				SystemColors.Control
			};

			officeNavBarItemPressedBorderColor = new Color[] { 
				Color.FromArgb( 11, 43, 150 ), 
				Color.FromArgb( 117, 141, 94 ), 
				Color.FromArgb( 124, 124, 148 ),
				Color.Empty
			}; 

			officeNavBarItemPressedForeColor = new Color[] { 
				Color.Black, 
				Color.Black, 
				Color.Black, 
				SystemColors.ControlText
			}; 

			officeNavBarPeekBackColor = new Color[] { 
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Window
			}; 

			officeNavBarPeekBorderColor = new Color[] { 
				Color.FromArgb( 11, 43, 150 ), 
				Color.FromArgb( 117, 141, 94 ), 
				Color.FromArgb( 124, 124, 148 ), 
				SystemColors.ControlText
			};

			officeNavBarMenuBackColor = new Color[] { 
				Color.FromArgb( 246, 246, 246 ),
				Color.FromArgb( 246, 246, 246 ), 
				Color.FromArgb( 246, 246, 246 ), 
				SystemColors.Menu
			}; 

			officeNavBarMenuForeColor = new Color[] { 
				Color.Black, 
				Color.Black,
				Color.Black, 
				SystemColors.MenuText
			}; 

			officeNavBarMenuBorderColor = new Color[] { 
				Color.FromArgb( 2, 47, 151 ), 
				Color.FromArgb( 2, 47, 151 ), 
				Color.FromArgb( 2, 47, 151 ),
				SystemColors.ActiveBorder
			};

			officeNavBarMenuSeparatorColor = new Color[] { 
				Color.FromArgb( 107, 141, 203 ), 
				Color.FromArgb( 107, 141, 203 ), 
				Color.FromArgb( 107, 141, 203 ), 
				SystemColors.MenuText
			}; 

			officeNavBarHotTrackedMenuItemBackColor = new Color[] { 
				Color.FromArgb( 255, 238, 194 ), 
				Color.FromArgb( 255, 238, 194 ),
				Color.FromArgb( 255, 238, 194 ),
				SystemColors.MenuHighlight
			};

			officeNavBarHotTrackedMenuItemBackColor2 = new Color[] { 
				Color.FromArgb( 255, 238, 194 ), 
				Color.FromArgb( 255, 238, 194 ), 
				Color.FromArgb( 255, 238, 194 ), 
				SystemColors.MenuHighlight
			}; 

			officeNavBarHotTrackedMenuItemForeColor = new Color[] { 
				Color.Black, 
				Color.Black, 
				Color.Black, 
				SystemColors.MenuText
			}; 

			officeNavBarHotTrackedMenuItemBorderColor = new Color[] { 
				Color.FromArgb( 2, 2, 129 ), 
				Color.FromArgb( 2, 2, 129 ), 
				Color.FromArgb( 2, 2, 129 ), 
				SystemColors.ActiveBorder
			}; 

			officeNavBarHotTrackedMenuItemBorderColor2 = new Color[] { 
				Color.Transparent, 
				Color.Transparent, 
				Color.Transparent, 
				Color.Transparent
			}; 

			// The single instance is created lazily by the Colors getter, not here.
			colors = null;

			// initialize the flag to refresh - this ensures that the system colors
			// will be consulted the first time the class is used
			isNonThemeRefreshNeeded = true;
			#endregion //Static Member Initialization
		}

		#region Constants

		/// <summary>
		/// Never assigned, so it keeps the int default of 0. GetThemeIndex therefore maps Aero to
		/// slot 0.
		/// </summary>
		static readonly int BLUE_THEME;

		#endregion //Constants

		#region Static Member Declarations

		#region Colors

		private static Color[] toolbarGradientLight;
		private static Color[] toolbarGradientDark;
		private static Color[] mainMenuBarGradientLight; 	
		private static Color[] mainMenuBarGradientDark; 
		private static Color[] dockAreaGradientLight;
		private static Color[] dockAreaGradientDark;
		private static Color[] quickCustomizeGradientLight;
		private static Color[] quickCustomizeGradientDark;
		private static Color[] popupMenuToolOpenGradientLight;
		private static Color[] popupMenuToolOpenGradientDark;
		private static Color[] menuIconAreaExpandedGradientLight;
		private static Color[] menuIconAreaExpandedGradientDark;
		private static Color[] menuIconAreaGradientLight;
		private static Color[] menuIconAreaGradientDark;
		private static Color[] menuExpandButtonGradientLight;
		private static Color[] menuExpandButtonGradientDark; 
		private static Color[] menuDroppedBackColor;
		private static Color[] highlightPressedGradientLight;
		private static Color[] highlightPressedGradientDark; 
		private static Color[] highlightMouseDownGradientLight;
		private static Color[] highlightMouseDownGradientDark; 
		private static Color[] highlightNotPressedGradientLight;
		private static Color[] highlightNotPressedGradientDark;
		private static Color[] highlightQuickCustomizeGradientLight;
		private static Color[] highlightQuickCustomizeGradientDark; 
		private static Color[] highlightQuickCustomizeFloating; 
		private static Color[] highlightPopupMenuItem;
		private static Color[] pressedGradientLight;
		private static Color[] pressedGradientDark; 
		private static Color[] addRemoveHighlight;
		private static Color[] addRemoveOpenHighlight;
		private static Color[] toolbarUnderline;
		private static Color[] floatingToolbarCaption;
		private static Color[] floatingToolbarCaptionText;
		private static Color[] toolBorder;
		private static Color[] popupMenuBorder;
		private static Color[] grabHandleDarkSquare;
		private static Color[] grabHandleLightSquare;
		private static Color[] separatorLight;
		private static Color[] separatorDark;
		private static Color[] toolbarCornerShadowLight;
		private static Color[] toolbarCornerShadowMedium;
		private static Color[] toolbarCornerShadowDark;
		private static Color[] quickCustomizeOpenGradientLight;
		private static Color[] quickCustomizeOpenGradientDark; 
		private static Color[] quickCustomizeOpenFloating;
		private static Color[] menuItemCheckmark;
		private static Color[] menuItemCheckmarkHighlight;
		private static Color[] tearawayStrip;
		private static Color[] floatingControlContainerToolbar;
		private static Color[] outlookNavPaneBorder;
		private static Color[] outlookNavPaneCurrentGroupHeaderGradientLight;
		private static Color[] outlookNavPaneCurrentGroupHeaderGradientDark;
		private static Color[] outlookNavPaneCurrentGroupHeaderForecolor;
		private static Color[] outlookNavPaneSelectedGroupHeaderGradientLight;
		private static Color[] outlookNavPaneSelectedGroupHeaderGradientDark;
		private static Color[] outlookNavPaneSelectedGroupHeaderForecolor;
		private static Color[] outlookNavPaneHotGroupHeaderGradientLight;
		private static Color[] outlookNavPaneHotGroupHeaderGradientDark;
		private static Color[] outlookNavPaneHotGroupHeaderForecolor;
		private static Color[] outlookNavPanePressedGroupHeaderGradientLight;
		private static Color[] outlookNavPanePressedGroupHeaderGradientDark;
		private static Color[] outlookNavPanePressedGroupHeaderForecolor;
		private static Color[] outlookNavPaneGroupHeaderGradientLight;
		private static Color[] outlookNavPaneGroupHeaderGradientDark;
		private static Color[] outlookNavPaneGroupHeaderForecolor;
		private static Color[] outlookNavPaneSplitterGradientLight; 
		private static Color[] outlookNavPaneSplitterGradientDark;
		private static Color[] outlookNavPaneSplitterDarkSquare;
		private static Color[] outlookNavPaneSplitterLightSquare;
		private static Color[] outlookNavPaneSplitterMiddleSquare;
		private static Color[] outlookNavPaneItemAreaBackcolor;
		private static Color[] outlookNavPaneSelectedOverflowButtonGradientLight; 
		private static Color[] outlookNavPaneSelectedOverflowButtonGradientDark; 
		private static Color[] outlookNavPaneHotOverflowButtonGradientLight; 
		private static Color[] outlookNavPaneHotOverflowButtonGradientDark;
		private static Color[] outlookNavPanePressedOverflowButtonGradientLight;
		private static Color[] outlookNavPanePressedOverflowButtonGradientDark;
		private static Color[] outlookNavPaneOverflowButtonBackcolor; 
		private static Color[] outlookNavPaneLabelItemGradientLight;			
		private static Color[] outlookNavPaneLabelItemGradientDark;			
		private static Color[] outlookNavPaneItemWithNoImageForeColor; 
		private static Color[] taskPaneScrollButton;
		private static Color[] taskPaneScrollButtonBorder; 
		private static Color[] highlightTaskPaneScrollButton; 
		private static Color[] highlightTaskPaneScrollButtonBorder; 
		private static Color[] taskPaneBorder;
		private static Color[] taskPaneContentArea;
		private static Color[] taskPaneNavigationArea;
		private static Color[] taskPaneNavigationToolSeparatorDark; 
		private static Color[] taskPaneNavigationToolSeparatorLight;										  
		private static Color[] taskPaneActiveCaptionLight;
		private static Color[] taskPaneActiveCaptionDark;							   
		private static Color[] highlightPressedTaskPaneNavigationAreaButton;
		private static Color[] highlightNotPressedTaskPaneNavigationAreaButton;
		private static Color[] mainMenuToolDisabledForecolor;
		private static Color[] mainMenuToolForecolor;
		private static Color[] mainMenuToolHighlightForecolor;
		private static Color[] mainMenuToolHighlightPressedForecolor;  
		private static Color[] popupMenuToolOpenForecolor;  
		private static Color[] toolDisabledForecolor; 
		private static Color[] toolForecolor;  
		private static Color[] toolHighlightForecolor;  
		private static Color[] toolHighlightPressedForecolor; 
		private static Color[] toolTipBorder;		
		private static Color[] toolTipGradientLight;
		private static Color[] toolTipGradientDark;
		private static Color[] toolTipForecolor;						 
		private static Color[] dropDownResizeAreaHandleBackGradientDark; 
		private static Color[] dropDownResizeAreaHandleBackGradientLight; 
		private static Color[] dropDownResizeAreaHandleBorderColor; 
		private static Color[] dropDownResizeAreaHandleForeColor; 
		private static Color[] dropdownResizeGrabHandleDarkSquare; 
		private static Color[] dropdownResizeGrabHandleLightSquare;
		private static Color[] officeNavBarBackColor; 
		private static Color[] officeNavBarBackColor2; 
		private static Color[] officeNavBarBorderColor; 
		private static Color[] officeNavBarForeColor; 
		private static Color[] officeNavBarItemSelectedBackColor;  
		private static Color[] officeNavBarItemSelectedBackColor2; 
		private static Color[] officeNavBarItemSelectedBorderColor;  
		private static Color[] officeNavBarItemSelectedForeColor; 
		private static Color[] officeNavBarItemHotTrackedBackColor; 
		private static Color[] officeNavBarItemHotTrackedBackColor2; 
		private static Color[] officeNavBarItemHotTrackedBorderColor; 
		private static Color[] officeNavBarItemHotTrackedForeColor; 
		private static Color[] officeNavBarItemPressedBackColor; 
		private static Color[] officeNavBarItemPressedBackColor2; 
		private static Color[] officeNavBarItemPressedBorderColor; 
		private static Color[] officeNavBarItemPressedForeColor; 
		private static Color[] officeNavBarPeekBackColor; 
		private static Color[] officeNavBarPeekBorderColor; 
		private static Color[] officeNavBarMenuBackColor; 
		private static Color[] officeNavBarMenuForeColor; 
		private static Color[] officeNavBarMenuBorderColor; 
		private static Color[] officeNavBarMenuSeparatorColor; 
		private static Color[] officeNavBarHotTrackedMenuItemBackColor; 
		private static Color[] officeNavBarHotTrackedMenuItemBackColor2; 
		private static Color[] officeNavBarHotTrackedMenuItemForeColor; 
		private static Color[] officeNavBarHotTrackedMenuItemBorderColor;
		private static Color[] officeNavBarHotTrackedMenuItemBorderColor2;
		
		#endregion // Colors
	
		/// <summary>
		/// Lazily created shared instance. The null check and assignment in Colors are not
		/// synchronised.
		/// </summary>
		private static Office2003ColorTable colors;
		/// <summary>
		/// Set true here and by colour preference changes. Cleared only by OnRefreshNonThemeColors,
		/// so the recomputation runs at most once per change.
		/// </summary>
		private static bool isNonThemeRefreshNeeded;

		#endregion //Static Member Declarations

		#region Constructor

		/// <summary>
		/// Private, so instances are only created through Colors. Each new instance adds another
		/// subscription to the refresh event and another UserPreferenceChanged handler.
		/// </summary>
		private Office2003ColorTable()
		{
			MicrosoftColorTable.NonThemeColorsRefreshNeeded += new EventHandler(OnRefreshNonThemeColors);

			// Failing to hook system events only loses the colour change notification. The table
			// still works with the colours computed so far.
			try
			{
				Office2003ColorTable.InitUserPreferenceChanged();
			}
			catch ( Exception e )
			{
				System.Diagnostics.Debug.Assert( false, "Unable to set up color change notification handler.", e.ToString() );
			}
		}

		static void InitUserPreferenceChanged( )
		{
			// SystemEvents holds a static reference to this handler, so the subscription lasts for
			// the life of the process.
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(
				Office2003ColorTable.OnUserPreferenceChanged );
		}

		static void OnUserPreferenceChanged( object sender, UserPreferenceChangedEventArgs e )
		{
			// Only colour category changes matter. Other preference changes leave the cached slot
			// 3 colours as they are.
			if ( UserPreferenceCategory.Color == e.Category )
			{
				// set the flag indicating that we should update some colors that were computed
				// using system colors the next time someone calls InitNonThemeColors
				isNonThemeRefreshNeeded = true;
			}
		}

		private static void OnRefreshNonThemeColors(object sender, EventArgs e)
		{
			// Skips the recomputation when no colour change has happened since the last one.
			if ( false == Office2003ColorTable.isNonThemeRefreshNeeded )
				return;
			
			// clear the flag
            isNonThemeRefreshNeeded = false;
			
			#region initialize the colors

			// Slot 3 blends of system colours. The weights in each pair add up to 1. For example,
			// a white Window (255) and a Control of 240 at 0.8/0.2 give 0.8·255 + 0.2·240 = 252
			// per channel.
			toolbarGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.8m, SystemColors.Control, 0.2m);
			toolbarGradientDark[3] = CombineRgbColors( SystemColors.Window, 0.16m, SystemColors.Control, 0.84m);
			mainMenuBarGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.8m, SystemColors.Control, 0.2m);
			mainMenuBarGradientDark[3] = SystemColors.Control;
			dockAreaGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.8m, SystemColors.Control, 0.2m);
			dockAreaGradientDark[3] = SystemColors.Control;
			quickCustomizeGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.27m, SystemColors.ControlDark, 0.73m);
			quickCustomizeGradientDark[3] = SystemColors.ControlDark;
			popupMenuToolOpenGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.855m, SystemColors.Control, 0.145m);
			popupMenuToolOpenGradientDark[3] = CombineRgbColors( SystemColors.Window, 0.58m, SystemColors.Control, 0.42m);
			menuIconAreaExpandedGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.40m, SystemColors.Control, 0.60m);
			menuIconAreaExpandedGradientDark[3] = CombineRgbColors( SystemColors.Window, 0.09m, SystemColors.Control, 0.91m);
			menuIconAreaGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.855m, SystemColors.Control, 0.145m);
			menuIconAreaGradientDark[3] = CombineRgbColors( SystemColors.Window, 0.075m, SystemColors.Control, 0.925m);
			menuExpandButtonGradientLight[3] = CombineRgbColors( SystemColors.Window, 0.86m, SystemColors.Control, 0.14m);
			menuExpandButtonGradientDark[3] = CombineRgbColors( SystemColors.Window, 0.525m, SystemColors.Control, 0.475m);
			menuDroppedBackColor[3] = CombineRgbColors( SystemColors.Control, 0.145m, SystemColors.Window, 0.855m);
			// Slot 3 takes its highlight colours from XPItemColor, so the non-themed look matches
			// the XP style colours of the library.
			highlightPressedGradientLight[3] = XPItemColor.HighlightMouseDown;
			highlightPressedGradientDark[3] = XPItemColor.HighlightMouseDown;
			highlightMouseDownGradientLight[3] = XPItemColor.HighlightMouseDown;
			highlightMouseDownGradientDark[3] = XPItemColor.HighlightMouseDown;
			highlightNotPressedGradientLight[3] = XPItemColor.HighlightMouseOver;
			highlightNotPressedGradientDark[3] = XPItemColor.HighlightMouseOver;

			// Computed once and shared by the light and dark stops, so in the non-themed slot the
			// gradient is a flat colour.
			Color currentThemeHighlight = CombineRgbColors( SystemColors.Window, 0.7m, SystemColors.Highlight, 0.3m);
			highlightQuickCustomizeGradientLight[3] = currentThemeHighlight;
			highlightQuickCustomizeGradientDark[3] = currentThemeHighlight;

			highlightQuickCustomizeFloating[3] = XPItemColor.HighlightMouseOver;
			highlightPopupMenuItem[3] = XPItemColor.HighlightMouseOver;
			pressedGradientLight[3] = XPItemColor.HighlightStateToolPressed;
			pressedGradientDark[3] = XPItemColor.HighlightStateToolPressed;
			addRemoveHighlight[3] = XPItemColor.HighlightMouseOver;
			addRemoveOpenHighlight[3] = CombineRgbColors( SystemColors.Control, 0.86m, SystemColors.Window, 0.14m );
			toolbarUnderline[3] = CombineRgbColors( SystemColors.ControlDark, 0.7m, SystemColors.Window, 0.30m );
			floatingToolbarCaption[3] = SystemColors.ControlDark;
			floatingToolbarCaptionText[3] = SystemColors.ControlLightLight;
			toolBorder[3] = XPItemColor.HighlightBorder;
			popupMenuBorder[3] = CombineRgbColors( SystemColors.ControlDark, 0.8m, SystemColors.ControlText, 0.2m );
			grabHandleDarkSquare[3] = CombineRgbColors( SystemColors.ControlDark, 0.75m, SystemColors.Window, 0.25m );
			separatorLight[3] = System.Drawing.Color.White;
			separatorDark[3] = CombineRgbColors( SystemColors.ControlDark, 0.7m, SystemColors.Window, 0.3m );
			toolbarCornerShadowLight[3] = CombineRgbColors( SystemColors.Control, 0.6m, SystemColors.Window, 0.4m );
			// Three-way blend. The weights 0.1, 0.40 and 0.50 add up to 1.
			toolbarCornerShadowMedium[3] = CombineRgbColors( SystemColors.Control, 0.1m, SystemColors.Window, 0.40m, SystemColors.ControlDark, 0.50m );
			toolbarCornerShadowDark[3] = CombineRgbColors( SystemColors.Control, 0.1m, SystemColors.Window, 0.55m, SystemColors.ControlDark, 0.35m );

			// The weights 0.42, 0.48 and 0.1 add up to 1. One value feeds both gradient stops.
			Color currentThemeOpen = CombineRgbColors( SystemColors.Control, 0.42m, SystemColors.Window, 0.48m, SystemColors.Highlight, 0.1m );
			quickCustomizeOpenGradientLight[3] = currentThemeOpen;
			quickCustomizeOpenGradientDark[3] = currentThemeOpen;
			
			quickCustomizeOpenFloating[3] = CombineRgbColors( SystemColors.Control, 0.84m, SystemColors.Window, 0.16m );
			menuItemCheckmark[3] = XPItemColor.HighlightStateToolPressed;
			menuItemCheckmarkHighlight[3] = XPItemColor.HighlightMouseOver;
			tearawayStrip[3] =  CombineRgbColors( SystemColors.Control, 0.84m, SystemColors.Window, 0.16m ); 
			floatingControlContainerToolbar[3] = CombineRgbColors( SystemColors.Control, 0.86m, SystemColors.Window, 0.14m );										
			outlookNavPaneSelectedGroupHeaderGradientLight[3] = XPItemColor.HighlightStateToolPressed;
			outlookNavPaneSelectedGroupHeaderGradientDark[3] = XPItemColor.HighlightStateToolPressed;
			outlookNavPaneHotGroupHeaderGradientLight[3] = XPItemColor.HighlightMouseOver;
			outlookNavPaneHotGroupHeaderGradientDark[3] = XPItemColor.HighlightMouseOver;
			outlookNavPanePressedGroupHeaderGradientLight[3] = XPItemColor.HighlightMouseDown;
			outlookNavPanePressedGroupHeaderGradientDark[3] = XPItemColor.HighlightMouseDown;
			outlookNavPanePressedOverflowButtonGradientLight[3] = XPItemColor.HighlightMouseDown;
			outlookNavPanePressedOverflowButtonGradientDark[3] = XPItemColor.HighlightMouseDown;
			outlookNavPaneHotOverflowButtonGradientLight[3] = XPItemColor.HighlightMouseOver;
			outlookNavPaneHotOverflowButtonGradientDark[3] = XPItemColor.HighlightMouseOver;
			outlookNavPaneSelectedOverflowButtonGradientLight[3] = XPItemColor.HighlightStateToolPressed;
			outlookNavPaneSelectedOverflowButtonGradientDark[3] = XPItemColor.HighlightStateToolPressed;
			// Copies the toolbarGradientLight value that was already assigned above. Moving this
			// line above that assignment would copy the old value.
			outlookNavPaneLabelItemGradientLight[3] = toolbarGradientLight[3];
			taskPaneScrollButton[3] = SystemColors.Control;
			taskPaneScrollButtonBorder[3] = SystemColors.ControlDark;
			highlightTaskPaneScrollButton[3] = XPItemColor.HighlightMouseOver;
			highlightTaskPaneScrollButtonBorder[3] = XPItemColor.HighlightBorder;
			taskPaneBorder[3] = CombineRgbColors( SystemColors.Control, 0.5m, SystemColors.Window, 0.5m);
			taskPaneContentArea[3] = CombineRgbColors( SystemColors.Control, 0.5m, SystemColors.Window, 0.5m);
			taskPaneNavigationArea[3] = CombineRgbColors( SystemColors.ControlDark, 0.7m, SystemColors.Window, 0.3m);
			taskPaneNavigationToolSeparatorDark[3] = SystemColors.Control;
			taskPaneNavigationToolSeparatorLight[3] = CombineRgbColors( SystemColors.Control, 0.5m, SystemColors.Window, 0.5m);
			// Depends on pressedGradientLight[3] and pressedGradientDark[3] being set earlier in
			// this method.
			taskPaneActiveCaptionLight[3] = pressedGradientLight[3];
			taskPaneActiveCaptionDark[3] = pressedGradientDark[3];
			highlightPressedTaskPaneNavigationAreaButton[3] = CombineRgbColors( SystemColors.Window, 0.7m, SystemColors.Highlight, 0.3m );
			highlightNotPressedTaskPaneNavigationAreaButton[3] = CombineRgbColors( SystemColors.Window, 0.6m, SystemColors.Highlight, 0.4m );

			#endregion //initialize the colors
		}

		/// <summary>
		/// Thin wrappers so the table above reads as short calls. The blend itself is done by
		/// DrawUtility.
		/// </summary>
		private static Color CombineRgbColors(Color color1, decimal percent1, Color color2, decimal percent2)
		{
			return DrawUtility.CombineRgbColors(color1, percent1, color2, percent2);
		}

		private static Color CombineRgbColors(Color color1, decimal percent1, Color color2, decimal percent2, Color color3, decimal percent3)
		{
			return DrawUtility.CombineRgbColors(color1, percent1, color2, percent2, color3, percent3);
		}

		#endregion //Constructor

		#region Base Pass Through

		/// <summary>
		/// Aero is mapped onto the index in BLUE_THEME. All other themes use the base class
		/// mapping.
		/// </summary>
		internal override int GetThemeIndex(MsTheme theme)
		{
			if (theme == MsTheme.Aero)
				return BLUE_THEME;

			return base.GetThemeIndex (theme);
		}
		#endregion //Base Pass Through

		#region Properties

		/// <summary>
		/// Returns a static instanced of the <b>Office2003ColorTable</b>
		/// </summary>
		public static Office2003ColorTable Colors
		{
			get
			{
				// Not thread safe. Two threads that reach this at once can each build an instance,
				// and each instance subscribes its own handlers.
				if (colors == null)
					colors = new Office2003ColorTable();

				return colors;
			}
		}

		#region AddRemoveHighlight

		/// <summary>
		/// Used by UltraMenuToolEditor4 and UltraPopupMenuTool4
		/// </summary>
		[Browsable(false)] 
		public override Color AddRemoveHighlight
		{
			// Every getter indexes by CurrentThemeIndex, so that index must stay between 0 and 3
			// to match the array length.
			get { return addRemoveHighlight[CurrentThemeIndex ]; }
		}

		#endregion //AddRemoveHighlight

		#region AddRemoveOpenHighlight

		/// <summary>
		/// Used by UltraMenuToolEditor4 and UltraPopupMenuTool4
		/// </summary>
		[Browsable(false)] 
		public override Color AddRemoveOpenHighlight
		{
			get { return addRemoveOpenHighlight[ CurrentThemeIndex ]; }
		}

		#endregion //AddRemoveOpenHighlight

		#region DockAreaGradientLight

		/// <summary>
		/// Returns the colors used for the first gradient stop for the background of the dockable area
		/// </summary>
		[Browsable(false)] 
		public override Color DockAreaGradientLight 
		{
			get { return dockAreaGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //DockAreaGradientLight

		#region DockAreaGradientDark

		/// <summary>
		/// Returns the colors used for the second gradient stop for the background of the dockable area
		/// </summary>
		[Browsable(false)] 
		public override Color DockAreaGradientDark
		{
			get { return dockAreaGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //DockAreaGradientDark

		#region DropDownResizeAreaHandleBackGradientDark

		/// <summary>
		/// Returns the array of darker colors of the resize region in ultratoolbar.
		/// </summary>
		[Browsable( false )]
		public override Color DropDownResizeAreaHandleBackGradientDark
		{
			get
			{ 
				return dropDownResizeAreaHandleBackGradientDark[ CurrentThemeIndex ];
			}
		}

		#endregion // DropDownResizeAreaHandleBackGradientDark

		#region DropDownResizeAreaHandleBackGradientLight

		/// <summary>
		/// Returns the array of lighter colors of the resize region in ultratoolbar.
		/// </summary>
		[Browsable( false )]
		public override Color DropDownResizeAreaHandleBackGradientLight
		{
			get
			{ 
				return dropDownResizeAreaHandleBackGradientLight[ CurrentThemeIndex ];
			}
		}

		#endregion // DropDownResizeAreaHandleBackGradientLight

		#region DropDownResizeAreaHandleBorderColor

		/// <summary>
		/// Returns the color of the border of the resize region in ultratoolbar.
		/// </summary>
		[Browsable( false )]
		public override Color DropDownResizeAreaHandleBorderColor
		{
			get
			{ 
				return dropDownResizeAreaHandleBorderColor[ CurrentThemeIndex ];
			}
		}

		#endregion // DropDownResizeAreaHandleBorderColor

		#region DropDownResizeAreaHandleForeColor

		/// <summary>
		/// Returns the color of the resize region in ultratoolbar.
		/// </summary>
		[Browsable( false )]
		public override Color DropDownResizeAreaHandleForeColor
		{
			get
			{ 
				return dropDownResizeAreaHandleForeColor[ CurrentThemeIndex ];
			}
		}

		#endregion // DropDownResizeAreaHandleForeColor

		#region DropdownResizeGrabHandleDarkSquare

		/// <summary>
		/// Returns the for color of the dark square of grab handle in resizable dropdown.
		/// </summary>
		[Browsable( false )]
		public override Color DropdownResizeGrabHandleDarkSquare
		{
			get
			{
				return dropdownResizeGrabHandleDarkSquare[ CurrentThemeIndex ];
			}
		}

		#endregion // DropdownResizeGrabHandleDarkSquare

		#region DropdownResizeGrabHandleLightSquare

		/// <summary>
		/// Returns the for color of the light square of grab handle in resizable dropdown.
		/// </summary>
		[Browsable( false )]
		public override Color DropdownResizeGrabHandleLightSquare
		{
			get
			{
				return dropdownResizeGrabHandleLightSquare[ CurrentThemeIndex ];
			}
		}

		#endregion // DropdownResizeGrabHandleLightSquare

		#region FloatingControlContainerToolbar

		/// <summary>
		/// Returns the border color of the toolbar when container is floating.
		/// </summary>
		[Browsable( false )]
		public override Color FloatingControlContainerToolbar
		{
			get
			{ 
				return floatingControlContainerToolbar[ CurrentThemeIndex ];
			}
		}

		#endregion // FloatingControlContainerToolbar

		#region FloatingToolbarCaption

		/// <summary>
		/// Returns the caption color of a floating toolbar
		/// </summary>
		[Browsable(false)] 
		public override Color FloatingToolbarCaption
		{
			get	{ return floatingToolbarCaption[ CurrentThemeIndex ]; }
		}

		#endregion //FloatingToolbarCaption

		#region FloatingToolbarCaptionText

		/// <summary>
		/// Returns the caption text color of a floating toolbar
		/// </summary>
		[Browsable(false)] 
		public override Color FloatingToolbarCaptionText
		{
			get { return floatingToolbarCaptionText[ CurrentThemeIndex ]; }
		}

		#endregion //FloatingToolbarCaptionText

		#region GrabHandleDarkSquare

		/// <summary>
		/// Returns the color used for the small squares that create the grab area at the top of a floating toolbar
		/// </summary>
		[Browsable(false)] 
		public override Color GrabHandleDarkSquare
		{
			get { return grabHandleDarkSquare[ CurrentThemeIndex ]; }
		}

		#endregion //GrabHandleDarkSquare

		#region GrabHandleLightSquare

		/// <summary>
		/// Returns the color used for the small highlight squares that create the grab area at the top of a floating toolbar
		/// </summary>
		[Browsable(false)] 
		public override Color GrabHandleLightSquare
		{
			get { return grabHandleLightSquare[ CurrentThemeIndex ]; }
		}

		#endregion //GrabHandleLightSquare

		#region HighlightMouseDownGradientLight

		/// <summary>
		/// High Color first gradient stop of a tool in a pressed state or a checked state that is not pressed with the mouse over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is in a pressed state or a checked state that is not pressed with the mouse over it</p>
		/// <seealso cref="HighlightMouseDownGradientDark"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color HighlightMouseDownGradientLight
		{
			get { return highlightMouseDownGradientLight[ CurrentThemeIndex ]; }
		}

		#endregion HighlightMouseDownGradientLight

		#region HighlightMouseDownGradientDark

		/// <summary>
		/// High Color second gradient stop of a tool in a pressed state or a checked state that is not pressed with the mouse over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is in a pressed state or a checked state that is not pressed with the mouse over it</p>
		/// <seealso cref="HighlightMouseDownGradientLight"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color HighlightMouseDownGradientDark
		{
			get { return highlightMouseDownGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //HighlightMouseDownGradientDark

		#region HighlightNotPressedGradientLight

		/// <summary>
		/// High Color first gradient stop not pressed with the mouse over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is not pressed with the mouse over it</p>
		/// <seealso cref="HighlightNotPressedGradientDark"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color HighlightNotPressedGradientLight
		{
			get { return highlightNotPressedGradientLight[CurrentThemeIndex ]; }
		}
		#endregion HighlightNotPressedGradientLight

		#region HighlightNotPressedGradientDark

		/// <summary>
		/// High Color second gradient stop not pressed with the mouse over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is not pressed with the mouse over it</p>
		/// <seealso cref="HighlightNotPressedGradientLight"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color HighlightNotPressedGradientDark
		{
			get { return highlightNotPressedGradientDark[CurrentThemeIndex ]; }
		}
		#endregion HighlightNotPressedGradientDark

		#region HighlightNotPressedTaskPaneNavigationAreaButton

		/// <summary>
		/// Returns the color used in the description area button when it is not pressed
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightNotPressedTaskPaneNavigationAreaButton
		{
			get	{ return highlightNotPressedTaskPaneNavigationAreaButton[ CurrentThemeIndex ]; }
		}

		#endregion //HighlightNotPressedTaskPaneNavigationAreaButton

		#region HighlightPopupMenuItem

		/// <summary>
		/// Returns the color used in a popup menu item when it is highlighted
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightPopupMenuItem
		{
			get { return highlightPopupMenuItem[ CurrentThemeIndex ]; }
		}

		#endregion //HighlightPopupMenuItem

		#region HighlightPressedGradientLight

		/// <summary>
		/// High Color first gradient stop of a tool with the mouse pressed over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is pressed with the mouse over it</p>
		/// <seealso cref="HighlightPressedGradientDark"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color HighlightPressedGradientLight
		{
			get { return highlightPressedGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //HighlightPressedGradientLight

		#region HighlightPressedGradientDark

		/// <summary>
		/// High Color second gradient stop of a tool with the mouse pressed over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is pressed with the mouse over it</p>
		/// <seealso cref="HighlightPressedGradientLight"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color HighlightPressedGradientDark
		{
			get { return highlightPressedGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //HighlightPressedGradientDark

		#region HighlightPressedTaskPaneNavigationAreaButton

		/// <summary>
		/// Indicates the color of a pressed navigation pane item in the task pane
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightPressedTaskPaneNavigationAreaButton
		{
			get { return highlightPressedTaskPaneNavigationAreaButton[ CurrentThemeIndex ]; }
		}

		#endregion //HighlightPressedTaskPaneNavigationAreaButton

		#region HighlightQuickCustomizeFloating

		/// <summary>
		/// Returns the color of the highlighted background of a quick customize button that is in a floating toolbar
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightQuickCustomizeFloating
		{
			get { return highlightQuickCustomizeFloating[ CurrentThemeIndex ]; }
		}

		#endregion //HighlightQuickCustomizeFloating

		#region HighlightQuickCustomizeGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of a quick customize button
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightQuickCustomizeGradientLight
		{
			get { return highlightQuickCustomizeGradientLight[CurrentThemeIndex]; }
		}
		#endregion //HighlightQuickCustomizeGradientLight

		#region HighlightQuickCustomizeGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of a quick customize button
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightQuickCustomizeGradientDark
		{
			get { return highlightQuickCustomizeGradientDark[CurrentThemeIndex]; }
		}
		#endregion //HighlightQuickCustomizeGradientDark

		#region HighlightTaskPaneScrollButton

		/// <summary>
		/// Returns the color of the highlighted scroll button in the UltraTaskPane
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightTaskPaneScrollButton
		{
			get { return highlightTaskPaneScrollButton[ CurrentThemeIndex ]; }
		}

		#endregion //HighlightTaskPaneScrollButton

		#region HighlightTaskPaneScrollButtonBorder

		/// <summary>
		/// Returns the color of the border of the highlighted scroll button in the UltraTaskPane
		/// </summary>
		[Browsable(false)] 
		public override Color HighlightTaskPaneScrollButtonBorder
		{
			get { return highlightTaskPaneScrollButtonBorder[ CurrentThemeIndex ]; }
		}

		#endregion //HighlightTaskPaneScrollButtonBorder

		#region MainMenuBarGradientLight

		/// <summary>
		/// Returns the colors used for the first gradient stop for the background of the MainMenuBar
		/// </summary>
		[Browsable(false)] 
		public override Color MainMenuBarGradientLight
		{
			get { return mainMenuBarGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //MainMenuBarGradientLight

		#region MainMenuBarGradientDark

		/// <summary>
		/// Returns the colors used for the second gradient stop for the background of the MainMenuBar
		/// </summary>
		[Browsable(false)] 
		public override Color MainMenuBarGradientDark
		{
			get { return mainMenuBarGradientDark[CurrentThemeIndex ]; }
		}
		#endregion //MainMenuBarGradientDark

		#region MainMenuToolDisabledForecolor

		/// <summary>
		/// Returns the forecolor used for a disabled top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MainMenuToolDisabledForecolor
		{
			get { return mainMenuToolDisabledForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //MainMenuToolDisabledForecolor

		#region MainMenuToolForecolor

		/// <summary>
		/// Returns the forecolor used for a top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MainMenuToolForecolor
		{
			get	{ return mainMenuToolForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //MainMenuToolForecolor

		#region MainMenuToolHighlightForecolor

		/// <summary>
		/// Returns the forecolor used for a highlighted top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MainMenuToolHighlightForecolor
		{
			get { return mainMenuToolHighlightForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //MainMenuToolHighlightForecolor

		#region MainMenuToolHighlightPressedForecolor

		/// <summary>
		/// Returns the forecolor used for a pressed highlighted top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MainMenuToolHighlightPressedForecolor
		{
			get { return mainMenuToolHighlightPressedForecolor[CurrentThemeIndex ]; }
		}

		#endregion //MainMenuToolHighlightPressedForecolor

		#region MenuExpandButtonGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the expand button on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MenuExpandButtonGradientLight
		{
			get { return menuExpandButtonGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //MenuExpandButtonGradientLight

		#region MenuExpandButtonGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the expand button on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MenuExpandButtonGradientDark
		{
			get { return menuExpandButtonGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //MenuExpandButtonGradientDark

		#region MenuIconAreaGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the icon area on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MenuIconAreaGradientLight
		{
			get { return menuIconAreaGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //MenuIconAreaGradientLight

		#region MenuIconAreaGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the icon area on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MenuIconAreaGradientDark
		{
			get { return menuIconAreaGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //MenuIconAreaGradientDark

		#region MenuIconAreaExpandedGradientLight

		/// <summary>
		/// Expanded Highlight Color first gradient stop of the icon area on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MenuIconAreaExpandedGradientLight
		{
			get { return menuIconAreaExpandedGradientLight[ CurrentThemeIndex ]; }
		}

		#endregion //MenuIconAreaExpandedGradientLight

		#region MenuIconAreaExpandedGradientDark

		/// <summary>
		/// Expanded Highlight Color second gradient stop of the icon area on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color MenuIconAreaExpandedGradientDark
		{
			get { return menuIconAreaExpandedGradientDark[ CurrentThemeIndex ]; }
		}

		#endregion //MenuIconAreaExpandedGradientDark

		#region MenuItemCheckmark

		/// <summary>
		/// Checkmark color of a menu tool
		/// </summary>
		[Browsable(false)] 
		public override Color MenuItemCheckmark
		{
			get { return menuItemCheckmark[ CurrentThemeIndex ]; }
		}

		#endregion //MenuItemCheckmark

		#region MenuItemCheckmarkHighlight

		/// <summary>
		/// Checkmark Highlight color of a menu tool
		/// </summary>
		[Browsable(false)] 
		public override Color MenuItemCheckmarkHighlight
		{
			get { return menuItemCheckmarkHighlight[CurrentThemeIndex ]; }
		}

		#endregion //MenuItemCheckmarkHighlight

		#region MenuDroppedBackColor

		/// <summary>
		/// Returns the background color of a popup menu
		/// </summary>
		[Browsable(false)] 
		public override Color MenuDroppedBackColor
		{
			get	{ return menuDroppedBackColor[ CurrentThemeIndex ]; }
		}

		#endregion //MenuDroppedBackColor

		#region OutlookNavPaneBorder

		/// <summary>
		/// Returns the color of the border around the up and down arrows
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneBorder
		{
			get { return outlookNavPaneBorder[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneBorder

		#region OutlookNavPaneCurrentGroupHeaderForecolor

		/// <summary>
		/// Returns the color used to colorize the forecolor of a current group in the pane
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneCurrentGroupHeaderForecolor
		{
			get { return outlookNavPaneCurrentGroupHeaderForecolor[CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneCurrentGroupHeaderForecolor

		#region OutlookNavPaneCurrentGroupHeaderGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of an outlook group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneCurrentGroupHeaderGradientLight
		{
			get { return outlookNavPaneCurrentGroupHeaderGradientLight[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneCurrentGroupHeaderGradientLight

		#region OutlookNavPaneCurrentGroupHeaderGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of an outlook group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneCurrentGroupHeaderGradientDark
		{
			get { return outlookNavPaneCurrentGroupHeaderGradientDark[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneCurrentGroupHeaderGradientDark

		#region OutlookNavPaneGroupHeaderGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the collapsed outlook group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneGroupHeaderGradientLight
		{
			get { return outlookNavPaneGroupHeaderGradientLight[CurrentThemeIndex]; }
		}
		#endregion //OutlookNavPaneGroupHeaderGradientLight

		#region OutlookNavPaneGroupHeaderGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the collapsed outlook group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneGroupHeaderGradientDark
		{
			get { return outlookNavPaneGroupHeaderGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneGroupHeaderGradientDark

		#region OutlookNavPaneGroupHeaderForecolor

		/// <summary>
		/// Returns the color used for the expanded group header in the outlook nav pane
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneGroupHeaderForecolor
		{
			get { return outlookNavPaneGroupHeaderForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneGroupHeaderForecolor

		#region OutlookNavPaneHotGroupHeaderGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the collapsed outlook group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotGroupHeaderGradientLight
		{
			get { return outlookNavPaneHotGroupHeaderGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneHotGroupHeaderGradientLight

		#region OutlookNavPaneHotGroupHeaderGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the not selected and not pressed expanded group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotGroupHeaderGradientDark
		{
			get { return outlookNavPaneHotGroupHeaderGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneHotGroupHeaderGradientDark

		#region OutlookNavPaneHotGroupHeaderForecolor

		/// <summary>
		/// Indicates the color used in a not selected but highlighted group in the nav pane
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotGroupHeaderForecolor
		{
			get { return outlookNavPaneHotGroupHeaderForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneHotGroupHeaderForecolor

		#region OutlookNavPaneHotLabelItemGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the not selected and not pressed label item
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotLabelItemGradientLight
		{
			// The "Hot" label item reuses the normal label item array, so hot and normal label
			// items look the same.
			get { return outlookNavPaneLabelItemGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneHotLabelItemGradientLight

		#region OutlookNavPaneHotLabelItemGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the not selected and not pressed label item
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotLabelItemGradientDark
		{
			get { return outlookNavPaneLabelItemGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneHotLabelItemGradientDark

		#region OutlookNavPaneHotOverflowButtonGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the not selected and not pressed overflow button
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotOverflowButtonGradientLight
		{
			get { return outlookNavPaneHotOverflowButtonGradientLight[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneHotOverflowButtonGradientLight

		#region OutlookNavPaneHotOverflowButtonGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the not selected and not pressed overflow button
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotOverflowButtonGradientDark
		{
			get { return outlookNavPaneHotOverflowButtonGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneHotOverflowButtonGradientDark

		#region OutlookNavPaneHotSelectedGroupHeaderGradientLight

		/// <summary>
		/// Highlight Color second gradient stop of the not selected but pressed expanded group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotSelectedGroupHeaderGradientLight
		{
			// Reads the selected overflow button array, not a group header array. Both hold the
			// same fixed colours and the same slot 3 value.
			get { return outlookNavPaneSelectedOverflowButtonGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneHotSelectedGroupHeaderGradientLight

		#region OutlookNavPaneHotSelectedGroupHeaderGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the not selected but pressed expanded group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotSelectedGroupHeaderGradientDark
		{
			get { return outlookNavPaneSelectedOverflowButtonGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneHotSelectedGroupHeaderGradientDark

		#region OutlookNavPaneHotSelectedGroupHeaderForecolor

		/// <summary>
		/// Indicates the color used in a selected but not highlighted group in the nav pane
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneHotSelectedGroupHeaderForecolor
		{
			get { return outlookNavPaneSelectedGroupHeaderForecolor[CurrentThemeIndex]; }
		}

		#endregion //OutlookNavPaneHotSelectedGroupHeaderForecolor

		#region OutlookNavPaneItemAreaBackcolor

		/// <summary>
		/// Returns the color of the background of the item area.
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneItemAreaBackcolor
		{
			get { return outlookNavPaneItemAreaBackcolor[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneItemAreaBackcolor

		#region OutlookNavPaneOverflowButtonBackcolor

		/// <summary>
		/// Returns the background color of the overflow button
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneOverflowButtonBackcolor
		{
			get	{ return outlookNavPaneOverflowButtonBackcolor[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneOverflowButtonBackcolor

		#region OutlookNavPanePressedGroupHeaderGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the not selected but pressed expanded group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPanePressedGroupHeaderGradientLight
		{
			get { return outlookNavPanePressedGroupHeaderGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPanePressedGroupHeaderGradientLight

		#region OutlookNavPanePressedGroupHeaderGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the not selected but pressed expanded group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPanePressedGroupHeaderGradientDark
		{
			get { return outlookNavPanePressedGroupHeaderGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPanePressedGroupHeaderGradientDark

		#region OutlookNavPanePressedGroupHeaderForecolor

		/// <summary>
		/// Indicates the color used in a pressed group in the nav pane
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPanePressedGroupHeaderForecolor
		{
			get { return outlookNavPanePressedGroupHeaderForecolor[CurrentThemeIndex]; }
		}

		#endregion //OutlookNavPanePressedGroupHeaderForecolor

		#region OutlookNavPanePressedOverflowButtonGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the not selected but pressed overflow button
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPanePressedOverflowButtonGradientLight
		{
			get { return outlookNavPanePressedOverflowButtonGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPanePressedOverflowButtonGradientLight

		#region OutlookNavPanePressedOverflowButtonGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the not selected but pressed overflow button
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPanePressedOverflowButtonGradientDark
		{
			get { return outlookNavPanePressedOverflowButtonGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPanePressedOverflowButtonGradientDark

		#region OutlookNavPaneSelectedGroupHeaderGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the not selected but pressed expanded group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSelectedGroupHeaderGradientLight
		{
			get { return outlookNavPaneSelectedGroupHeaderGradientLight[CurrentThemeIndex]; }
		}
		#endregion //OutlookNavPaneSelectedGroupHeaderGradientLight

		#region OutlookNavPaneSelectedGroupHeaderGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the not selected but pressed expanded group header
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSelectedGroupHeaderGradientDark
		{
			get { return outlookNavPaneSelectedGroupHeaderGradientDark[CurrentThemeIndex]; }
		}
		#endregion //OutlookNavPaneSelectedGroupHeaderGradientDark

		#region OutlookNavPaneSelectedGroupHeaderForecolor

		/// <summary>
		/// Indicates the color used in a selected group in the nav pane
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSelectedGroupHeaderForecolor
		{
			get { return outlookNavPaneSelectedGroupHeaderForecolor[CurrentThemeIndex]; }
		}

		#endregion //OutlookNavPaneSelectedGroupHeaderForecolor

		#region OutlookNavPaneSelectedOverflowButtonGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the overflow button that is selected but not pressed or selected and pressed
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSelectedOverflowButtonGradientLight
		{
			get { return outlookNavPaneSelectedOverflowButtonGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneSelectedOverflowButtonGradientLight

		#region OutlookNavPaneSelectedOverflowButtonGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the overflow button that is selected but not pressed or selected and pressed
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSelectedOverflowButtonGradientDark
		{
			get { return outlookNavPaneSelectedOverflowButtonGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //OutlookNavPaneSelectedOverflowButtonGradientDark

		#region OutlookNavPaneSplitterGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the outlook splitter
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSplitterGradientLight
		{
			get { return outlookNavPaneSplitterGradientLight[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneSplitterGradientLight

		#region OutlookNavPaneSplitterGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the outlook splitter
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSplitterGradientDark
		{
			get { return outlookNavPaneSplitterGradientDark[CurrentThemeIndex]; }
		}
		#endregion //OutlookNavPaneSplitterGradientDark

		#region OutlookNavPaneSplitterDarkSquare

		/// <summary>
		/// Returns the color of the dark square on the outlook nav pane splitter
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSplitterDarkSquare
		{
			get { return outlookNavPaneSplitterDarkSquare[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneSplitterDarkSquare

		#region OutlookNavPaneSplitterLightSquare

		/// <summary>
		/// Returns the color of the light square on the outlook nav pane splitter
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSplitterLightSquare
		{
			get { return outlookNavPaneSplitterLightSquare[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneSplitterLightSquare

		#region OutlookNavPaneSplitterMiddleSquare

		/// <summary>
		/// Returns the color of the middle square on the outlook nav pane splitter
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneSplitterMiddleSquare
		{
			get { return outlookNavPaneSplitterMiddleSquare[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneSplitterMiddleSquare

		#region OutlookNavPaneLabelItemGradientLight

		/// <summary>
		/// Returns the color of the first gradient stop of the normal label item
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneLabelItemGradientLight
		{
			get { return outlookNavPaneLabelItemGradientLight[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneLabelItemGradientLight

		#region OutlookNavPaneLabelItemGradientDark

		/// <summary>
		/// Returns the color of the second gradient stop value of the normal label item
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneLabelItemGradientDark
		{
			get { return outlookNavPaneLabelItemGradientDark[CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneLabelItemGradientDark

		#region OutlookNavPaneItemWithNoImageForecolor

		/// <summary>
		/// Returns the color used as the forecolor of a nav pane item with no image
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneItemWithNoImageForeColor
		{
			get { return outlookNavPaneItemWithNoImageForeColor[ CurrentThemeIndex ]; }
		}

		#endregion //OutlookNavPaneItemWithNoImageForecolor

		#region PopupMenuBorder

		/// <summary>
		/// Returns the border color of a popup menu
		/// </summary>
		[Browsable(false)] 
		public override Color PopupMenuBorder
		{
			get	{ return popupMenuBorder[ CurrentThemeIndex ]; }
		}

		#endregion //PopupMenuBorder

		#region PopupMenuToolOpenGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of the tool when its popup menu is dropped open
		/// </summary>
		[Browsable(false)] 
		public override Color PopupMenuToolOpenGradientLight
		{
			get { return popupMenuToolOpenGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //PopupMenuToolOpenGradientLight

		#region PopupMenuToolOpenGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of the tool when its popup menu is dropped open
		/// </summary>
		[Browsable(false)] 
		public override Color PopupMenuToolOpenGradientDark
		{
			get { return popupMenuToolOpenGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //PopupMenuToolOpenGradientDark

		#region PopupMenuToolOpenForecolor

		/// <summary>
		/// Returns forecolor used for the tool in a popup menu when it's popup menu is open
		/// </summary>
		[Browsable(false)] 
		public override Color PopupMenuToolOpenForecolor
		{
			get { return popupMenuToolOpenForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //PopupMenuToolOpenForecolor

		#region PressedGradientLight

		/// <summary>
		/// Pressed Color first gradient stop of a tool in a pressed state or a in a highlighted state that is not pressed with the mouse not over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is in a pressed state or a in a highlighted state that is not pressed with the mouse not over it</p>
		/// <seealso cref="PressedGradientDark"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color PressedGradientLight
		{
			get { return pressedGradientLight[ CurrentThemeIndex ]; }
		}

		#endregion PressedGradientLight

		#region PressedGradientDark

		/// <summary>
		/// PressedActive Color second gradient stop of a tool in a pressed state or a in a highlighted state that is not pressed with the mouse not over it
		/// </summary>
		/// <remarks>
		/// <p class="body">This Color property is used to colorize the background of a tool when it is in a pressed state or a in a highlighted state that is not pressed with the mouse not over it</p>
		/// <seealso cref="PressedGradientLight"/>
		/// </remarks>
		[Browsable(false)] 
		public override Color PressedGradientDark
		{
			get { return pressedGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion PressedGradientDark

		#region QuickCustomizeForecolor

		/// <summary>
		/// Returns the forecolor to be used in the quick customize button
		/// </summary>
		[Browsable(false)] 
		public override Color QuickCustomizeForecolor
		{
			// Forwards to ToolForecolor, so any change there also changes the quick customize
			// foreground.
			get { return ToolForecolor; }
		}

		#endregion //QuickCustomizeForecolor

		#region QuickCustomizeGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of a quick customize button
		/// </summary>
		[Browsable(false)] 
		public override Color QuickCustomizeGradientLight
		{
			get { return quickCustomizeGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //QuickCustomizeGradientLight

		#region QuickCustomizeGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of a quick customize button
		/// </summary>
		[Browsable(false)] 
		public override Color QuickCustomizeGradientDark
		{
			get { return quickCustomizeGradientDark[CurrentThemeIndex]; }
		}
		#endregion //QuickCustomizeGradientDark

		#region QuickCustomizeOpenGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of a quick customize button
		/// </summary>
		[Browsable(false)] 
		public override Color QuickCustomizeOpenGradientLight
		{
			get { return quickCustomizeOpenGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //QuickCustomizeOpenGradientLight

		#region QuickCustomizeOpenGradientDark

		/// <summary>
		/// Highlight Color second gradient stop of a quick customize button
		/// </summary>
		[Browsable(false)] 
		public override Color QuickCustomizeOpenGradientDark
		{
			get { return quickCustomizeOpenGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //QuickCustomizeOpenGradientDark

		#region QuickCustomizeOpenFloating

		/// <summary>
		/// Returns the highlight Color of the quick customize button when it is in a floating toolbar
		/// </summary>
		[Browsable(false)] 
		public override Color QuickCustomizeOpenFloating
		{
			get { return quickCustomizeOpenFloating[ CurrentThemeIndex ]; }
		}

		#endregion //QuickCustomizeOpenFloating

		#region SeparatorLight

		/// <summary>
		/// Returns the Color to be used for the first pixel on the top/left corner of a separator
		/// </summary>
		[Browsable(false)] 
		public override Color SeparatorLight 
		{
			get { return separatorLight[ CurrentThemeIndex ]; }
		}

		#endregion //SeparatorLight

		#region SeparatorDark

		/// <summary>
		/// Returns the Color to be used for the first pixel of the bottom/right corner of a separator
		/// </summary>
		[Browsable(false)] 
		public override Color SeparatorDark
		{
			get { return separatorDark[ CurrentThemeIndex ]; }
		}

		#endregion //SeparatorDark

		#region TaskPaneActiveCaptionLight

		/// <summary>
		/// Returns the first gradient color of the active caption.
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneActiveCaptionLight
		{
			get	{ return taskPaneActiveCaptionLight[ CurrentThemeIndex ]; }
		}

		#endregion //TaskPaneActiveCaptionLight

		#region TaskPaneActiveCaptionDark

		/// <summary>
		/// Returns the second gradient color of the active caption.
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneActiveCaptionDark
		{
			get	{ return taskPaneActiveCaptionDark[ CurrentThemeIndex ]; }
		}

		#endregion //TaskPaneActiveCaptionDark

		#region TaskPaneBorder

		/// <summary>
		/// Returns the color of the border around this task pane.
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneBorder
		{
			get	{ return taskPaneBorder[ CurrentThemeIndex ]; }
		}

		#endregion //TaskPaneBorder

		#region TaskPaneContentArea

		/// <summary>
		/// Returns the color of the item area of the task pane.
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneContentArea
		{
			get	{ return taskPaneContentArea[ CurrentThemeIndex ]; }
		}

		#endregion //TaskPaneContentArea

		#region TaskPaneNavigationArea

		/// <summary>
		/// Returns the color of the area containing the group navigation buttons
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneNavigationArea
		{
			get { return taskPaneNavigationArea[ CurrentThemeIndex ]; }
		}

		#endregion //TaskPaneNavigationArea

		#region TaskPaneNavigationToolSeparatorDark

		/// <summary>
		/// Returns the Color to be used for the first pixel of the bottom/right corner of a separator in the task pane navigation area
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneNavigationToolSeparatorDark
		{
			get { return taskPaneNavigationToolSeparatorDark[CurrentThemeIndex ]; }
		}

		#endregion //TaskPaneNavigationToolSeparatorDark

		#region TaskPaneNavigationToolSeparatorLight

		/// <summary>
		/// Returns the Color to be used for the first pixel on the top/left corner of a separator in the task pane navigation area
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneNavigationToolSeparatorLight
		{
			get { return taskPaneNavigationToolSeparatorLight[ CurrentThemeIndex ]; }
		}

		#endregion //TaskPaneNavigationToolSeparatorLight

		#region TaskPaneScrollButton

		/// <summary>
		/// Returns the color of a scroll button when it does not currently contain the mouse.
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneScrollButton
		{
			get	{ return taskPaneScrollButton[ CurrentThemeIndex ]; }
		}
		#endregion //TaskPaneScrollButton

		#region TaskPaneScrollButtonBorder

		/// <summary>
		/// Returns the border color of a scroll button that does not contain the mouse.
		/// </summary>
		[Browsable(false)] 
		public override Color TaskPaneScrollButtonBorder
		{
			get { return taskPaneScrollButtonBorder[ CurrentThemeIndex ]; }
		}
		#endregion //TaskPaneScrollButtonBorder

		#region TearawayStrip

		/// <summary>
		/// Returns the color of the tearaway strip in a floating toolbar
		/// </summary>
		[Browsable(false)] 
		public override Color TearawayStrip
		{
			get { return tearawayStrip[ CurrentThemeIndex ]; }
		}
		#endregion //TearawayStrip

		#region ToolbarCornerShadowDark

		/// <summary>
		/// Returns the color of the lower corner for the toolbar underline
		/// </summary>
		[Browsable(false)] 
		public override Color ToolbarCornerShadowDark
		{
			get { return toolbarCornerShadowDark[ CurrentThemeIndex ]; }
		}
		#endregion //ToolbarCornerShadowDark

		#region ToolbarCornerShadowLight

		/// <summary>
		/// Returns the color of the upper corner for the toolbar underline
		/// </summary>
		[Browsable(false)] 
		public override Color ToolbarCornerShadowLight
		{
			get { return toolbarCornerShadowLight[ CurrentThemeIndex ]; }
		}
		#endregion //ToolbarCornerShadowLight

		#region ToolbarCornerShadowMedium

		/// <summary>
		/// Returns the color of the upper corner for the toolbar underline
		/// </summary>
		[Browsable(false)] 
		public override Color ToolbarCornerShadowMedium
		{
			get { return toolbarCornerShadowMedium[ CurrentThemeIndex ]; }
		}
		#endregion //ToolbarCornerShadowMedium

		#region ToolbarGradientLight

		/// <summary>
		/// Returns the colors used for the first gradient stop for ToolbarUIElements
		/// </summary>
		[Browsable(false)] 
		public override Color ToolbarGradientLight
		{
			get { return toolbarGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //ToolbarGradientLight

		#region ToolbarGradientDark

		/// <summary>
		/// Returns the colors used for the second gradient stop for ToolbarUIElements
		/// </summary>
		[Browsable(false)] 
		public override Color ToolbarGradientDark
		{
			get { return toolbarGradientDark[ CurrentThemeIndex ]; }
		}

		#endregion //ToolbarGradientDark

		#region ToolbarUnderline

		/// <summary>
		/// Returns the color of the toolbar underline
		/// </summary>
		[Browsable(false)] 
		public override Color ToolbarUnderline
		{
			get { return toolbarUnderline[ CurrentThemeIndex ]; }
		}

		#endregion //ToolbarUnderline
		
		#region ToolBorder

		/// <summary>
		/// Used with BackColorElement
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns the border Color for the tool.</p>
		/// </remarks>
		[Browsable(false)] 
		public override Color ToolBorder
		{
			get { return toolBorder[ CurrentThemeIndex ]; }
		}

		#endregion //ToolBorder

		#region ToolBorderHighlight

		/// <summary>
		/// Used with BackColorElement
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns the border Color for the tool when the mouse is over it.</p>
		/// </remarks>
		[Browsable(false)] 
		public override Color ToolBorderHighlight
		{
			// The highlight, mouse down and normal tool borders all read the same toolBorder
			// array.
			get { return toolBorder[ CurrentThemeIndex ]; }
		}

		#endregion //ToolBorderHighlight

		#region ToolBorderMouseDown

		/// <summary>
		/// Used with BackColorElement
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns the border Color for the tool when the mouse is down over it.</p>
		/// </remarks>
		[Browsable(false)] 
		public override Color ToolBorderMouseDown
		{
			get { return toolBorder[ CurrentThemeIndex ]; }
		}

		#endregion //ToolBorderMouseDown

		#region ToolDisabledForecolor

		/// <summary>
		/// Returns the forecolor used for a disabled top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color ToolDisabledForecolor
		{
			get { return toolDisabledForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //ToolDisabledForecolor

		#region ToolForecolor

		/// <summary>
		/// Returns the forecolor used for a top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color ToolForecolor
		{
			get	{ return toolForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //ToolForecolor

		#region ToolHighlightForecolor

		/// <summary>
		/// Returns the forecolor used for a highlighted top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color ToolHighlightForecolor
		{
			get	{ return toolHighlightForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //ToolHighlightForecolor

		#region ToolHighlightPressedForecolor

		/// <summary>
		/// Returns the forecolor used for a pressed highlighted top-level tool on a menu
		/// </summary>
		[Browsable(false)] 
		public override Color ToolHighlightPressedForecolor
		{
			get { return toolHighlightPressedForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //ToolHighlightPressedForecolor

		#region ToolTipBorder

		/// <summary>
		/// Returns the border color for a tooltip
		/// </summary>
		[Browsable(false)] 
		public override Color ToolTipBorder
		{
			get { return toolTipBorder[ CurrentThemeIndex ]; }
		}

		#endregion //ToolTipBorder

		#region ToolTipGradientLight

		/// <summary>
		/// Highlight Color first gradient stop of a tooltip
		/// </summary>
		[Browsable(false)] 
		public override Color ToolTipGradientLight
		{
			get { return toolTipGradientLight[ CurrentThemeIndex ]; }
		}
		#endregion //ToolTipGradientLight

		#region ToolTipGradientDark

		/// <summary>
		/// Highlight Color second gradient stop
		/// </summary>
		[Browsable(false)] 
		public override Color ToolTipGradientDark
		{
			get { return toolTipGradientDark[ CurrentThemeIndex ]; }
		}
		#endregion //ToolTipGradientDark
	
		#region ToolTipForecolor

		/// <summary>
		/// Returns the color to be used for the tooltip text
		/// </summary>
		[Browsable(false)] 
		public override Color ToolTipForecolor
		{
			get { return toolTipForecolor[ CurrentThemeIndex ]; }
		}

		#endregion //ToolTipForecolor

		#region OutlookNavPaneExpansionButtonHotGradientLight

		/// <summary>
		/// Returns the color of the first stop value of the gradient used when the mouse is over the expansion button for the navpane
		/// </summary>        
		[Browsable(false)]             
		public override Color OutlookNavPaneExpansionButtonHotGradientLight 
		{ 
			
			get 
			{
				// Defined through other properties, so an override or change to those also changes
				// these values.
				return this.OutlookNavPaneHotGroupHeaderGradientLight;
			}
		}

		#endregion //OutlookNavPaneExpansionButtonHotGradientLight

		#region OutlookNavPaneExpansionButtonHotGradientDark

		/// <summary>
		/// Returns the color of the second stop value of the gradient used when the mouse is over the expansion button for the navpane
		/// </summary>
		[Browsable(false)]             
		public override Color OutlookNavPaneExpansionButtonHotGradientDark 
		{ 
			
			get 
			{
				return this.OutlookNavPaneHotGroupHeaderGradientDark;
			}
		}

		#endregion //OutlookNavPaneExpansionButtonHotGradientDark

		#region OutlookNavPaneExpansionButtonPressedGradientLight

		/// <summary>
		/// Returns the color of the first stop value of the gradient used when mouse is down over the expansion button for the navpane
		/// </summary>
		[Browsable(false)]             
		public override Color OutlookNavPaneExpansionButtonPressedGradientLight 
		{ 
			
			get 
			{
				return this.OutlookNavPaneSelectedGroupHeaderGradientLight;
			}
		}

		#endregion //OutlookNavPaneExpansionButtonPressedGradientLight

		#region OutlookNavPaneExpansionButtonPressedGradientDark

		/// <summary>
		/// Returns the color of the second stop value of the gradient used when mouse is down over the expansion button for the navpane
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneExpansionButtonPressedGradientDark 
		{ 
			get 
			{
				return this.OutlookNavPaneSelectedGroupHeaderGradientDark;
			}
		}

		#endregion //OutlookNavPaneExpansionButtonPressedGradientDark

		#region OutlookNavPaneExpansionButtonForeColor

		/// <summary>
		/// Returns the color used for the foreground of expansion button
		/// </summary>
		[Browsable(false)]           
		public override Color OutlookNavPaneExpansionButtonForeColor 
		{
			get 
			{
				return this.OutlookNavPaneBorder;
			}
		}

		#endregion //OutlookNavPaneExpansionButtonForeColor

		#region OutlookNavPaneCollapsedGroupAreaBackColor

		/// <summary>
		/// Returns the backcolor of the collapsed group area
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneCollapsedGroupAreaBackColor
		{

			get 
			{
				return this.OutlookNavPaneGroupHeaderGradientLight;
			}
		}

		#endregion //OutlookNavPaneCollapsedGroupAreaBackColor

		#region OutlookNavPaneCollapsedGroupAreaPressedBackColor

		/// <summary>
		/// Returns the color of the group area button in a collapsed pane when the mouse is down over the button
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneCollapsedGroupAreaPressedBackColor
		{

			get 
			{
				// Chains through OutlookNavPaneExpansionButtonPressedGradientDark to the selected
				// group header dark colour.
				return this.OutlookNavPaneExpansionButtonPressedGradientDark;
			}
		}

		#endregion //OutlookNavPaneCollapsedGroupAreaPressedBackColor

		#region OutlookNavPaneCollapsedGroupAreaSelectedBackColor

		/// <summary>
		/// Returns the color of the group area button in a collapsed pane when the mouse is over the button
		/// </summary>
		[Browsable(false)] 
		public override Color OutlookNavPaneCollapsedGroupAreaSelectedBackColor
		{

			get 
			{
				return this.OutlookNavPaneExpansionButtonHotGradientDark;
			}
		}

		#endregion //OutlookNavPaneCollapsedGroupAreaSelectedBackColor

		#region OfficeNavBarBackColor

		/// <summary>
		/// Returns the background color of the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarBackColor 
		{
			get 
			{ 
				return officeNavBarBackColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarBackColor

		#region OfficeNavBarBackColor2

		/// <summary>
		/// Returns the secondary background color of the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarBackColor2 
		{
			get 
			{ 
				return officeNavBarBackColor2[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarBackColor2

		#region OfficeNavBarBorderColor

		/// <summary>
		/// Returns the border color of the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarBorderColor 
		{
			get 
			{ 
				return officeNavBarBorderColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarBorderColor

		#region OfficeNavBarForeColor

		/// <summary>
		/// Returns the foreground color of the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarForeColor 
		{
			get 
			{ 
				return officeNavBarForeColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarForeColor

		#region OfficeNavBarItemSelectedBackColor

		/// <summary>
		/// Returns the background color of an item in the onb when it is highlighted.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemSelectedBackColor 
		{
			get 
			{ 
				return officeNavBarItemSelectedBackColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemSelectedBackColor

		#region OfficeNavBarItemSelectedBackColor2

		/// <summary>
		/// Returns the secondary background color of an item in the onb when it is highlighted.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemSelectedBackColor2 
		{
			get 
			{ 
				return officeNavBarItemSelectedBackColor2[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemSelectedBackColor2

		#region OfficeNavBarItemSelectedBorderColor

		/// <summary>
		/// Returns the border color of an item in the onb when it is highlighted.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemSelectedBorderColor 
		{
			get 
			{ 
				return officeNavBarItemSelectedBorderColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemSelectedBorderColor

		#region OfficeNavBarItemSelectedForeColor

		/// <summary>
		/// Returns the foreground color of an item in the onb when it is highlighted.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemSelectedForeColor 
		{
			get 
			{ 
				return officeNavBarItemSelectedForeColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemSelectedForeColor

		#region OfficeNavBarItemHotTrackedBackColor

		/// <summary>
		/// Returns the background color of an item in the onb when it is highlighted and the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemHotTrackedBackColor 
		{
			get 
			{ 
				return officeNavBarItemHotTrackedBackColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemHotTrackedBackColor

		#region OfficeNavBarItemHotTrackedBackColor2

		/// <summary>
		/// Returns the secondary background color of an item in the onb when it is highlighted and the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemHotTrackedBackColor2 
		{
			get 
			{ 
				return officeNavBarItemHotTrackedBackColor2[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemHotTrackedBackColor2

		#region OfficeNavBarItemHotTrackedBorderColor

		/// <summary>
		/// Returns the border color of an item in the onb when it is highlighted and the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemHotTrackedBorderColor 
		{
			get 
			{ 
				return officeNavBarItemHotTrackedBorderColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemHotTrackedBorderColor

		#region OfficeNavBarItemHotTrackedForeColor

		/// <summary>
		/// Returns the foreground color of an item in the onb when it is highlighted and the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemHotTrackedForeColor 
		{
			get 
			{ 
				return officeNavBarItemHotTrackedForeColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemHotTrackedForeColor

		#region OfficeNavBarItemPressedBackColor

		/// <summary>
		/// Returns the background color of an item in the onb when it is highlighted and the mouse is pressed over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemPressedBackColor 
		{
			get 
			{ 
				return officeNavBarItemPressedBackColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemPressedBackColor

		#region OfficeNavBarItemPressedBackColor2

		/// <summary>
		/// Returns the background color of an item in the onb when it is highlighted and the mouse is pressed over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemPressedBackColor2 
		{
			get 
			{ 
				return officeNavBarItemPressedBackColor2[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemPressedBackColor2

		#region OfficeNavBarItemPressedBorderColor

		/// <summary>
		/// Returns the border color of an item in the onb when it is highlighted and the mouse is pressed over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemPressedBorderColor 
		{
			get 
			{ 
				return officeNavBarItemPressedBorderColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemPressedBorderColor

		#region OfficeNavBarItemPressedForeColor

		/// <summary>
		/// Returns the foreground color of an item in the onb when it is highlighted and the mouse is pressed over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarItemPressedForeColor 
		{
			get 
			{ 
				return officeNavBarItemPressedForeColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarItemPressedForeColor

		#region OfficeNavBarPeekBackColor

		/// <summary>
		/// Returns the backcolor of the peek area of the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarPeekBackColor 
		{
			get 
			{ 
				return officeNavBarPeekBackColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarPeekBackColor

		#region OfficeNavBarPeekBorderColor

		/// <summary>
		/// Returns the border color of an the peek area of the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarPeekBorderColor 
		{
			get 
			{ 
				return officeNavBarPeekBorderColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarPeekBorderColor

		#region OfficeNavBarMenuBackColor

		/// <summary>
		/// Returns the background color of a button's dropdown in the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarMenuBackColor 
		{
			get 
			{ 
				return officeNavBarMenuBackColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarMenuBackColor

		#region OfficeNavBarMenuForeColor

		/// <summary>
		/// Returns the foreground color of a button's dropdown in the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarMenuForeColor 
		{
			get 
			{ 
				return officeNavBarMenuForeColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarMenuForeColor

		#region OfficeNavBarMenuBorderColor

		/// <summary>
		/// Returns the border color of a a button's dropdown in the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarMenuBorderColor 
		{
			get 
			{ 
				return officeNavBarMenuBorderColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarMenuBorderColor

		#region OfficeNavBarMenuSeparatorColor

		/// <summary>
		/// Returns the separator color of a a button's dropdown in the onb.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarMenuSeparatorColor 
		{
			get 
			{ 
				return officeNavBarMenuSeparatorColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarMenuSeparatorColor

		#region OfficeNavBarHotTrackedMenuItemBackColor

		/// <summary>
		/// Returns the background color of a button in the onb when the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarHotTrackedMenuItemBackColor 
		{
			get 
			{ 
				return officeNavBarHotTrackedMenuItemBackColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarHotTrackedMenuItemBackColor

		#region OfficeNavBarHotTrackedMenuItemBackColor2

		/// <summary>
		/// Returns the secondary background color of a button in the onb when the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarHotTrackedMenuItemBackColor2 
		{
			get 
			{ 
				return officeNavBarHotTrackedMenuItemBackColor2[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarHotTrackedMenuItemBackColor2

		#region OfficeNavBarHotTrackedMenuItemForeColor

		/// <summary>
		/// Returns the foreground color of a button in the onb when the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarHotTrackedMenuItemForeColor 
		{
			get 
			{ 
				return officeNavBarHotTrackedMenuItemForeColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarHotTrackedMenuItemForeColor

		#region OfficeNavBarHotTrackedMenuItemBorderColor

		/// <summary>
		/// Returns the border color of a button in the onb when the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarHotTrackedMenuItemBorderColor 
		{
			get 
			{ 
				return officeNavBarHotTrackedMenuItemBorderColor[ this.CurrentThemeIndex ]; 
			}
		}

		#endregion //OfficeNavBarHotTrackedMenuItemBorderColor

		#region OfficeNavBarHotTrackedMenuItemBorderColor2

		/// <summary>
		/// Returns the secondary border color of a button in the onb when the mouse is hovering over it.
		/// </summary>
		[Browsable(false)]
		public override Color OfficeNavBarHotTrackedMenuItemBorderColor2 
		{
			get 
			{ 
				return officeNavBarHotTrackedMenuItemBorderColor2[ this.CurrentThemeIndex ]; 
			}
		}
		#endregion //OfficeNavBarHotTrackedMenuItemBorderColor2
		#endregion //Properties
	}
}
