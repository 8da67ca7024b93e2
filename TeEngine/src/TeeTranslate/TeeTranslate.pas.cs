/*
 * Translates user-interface text through TeeConst.TeeLanguage, a list of KEY=Text lines.
 * TeeCanTranslate turns a caption into an upper-case lookup key, gets its text from
 * LookupTranslation, and then rebuilds the caption with its hotkey, trailing dots and colon.
 * TeeTranslateAControl walks the components owned by a control and sends each caption, list item,
 * tab, page, menu item and hint through TeeCanTranslate. All of these share one HotKeyList, so
 * in-place hotkeys chosen in one call do not repeat. TeeTranslateString does the same for a single
 * string with a fresh list. The static constructor first runs the class constructors of the units
 * it depends on and then installs both translation hooks in TeeProcs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using Palette.Units;
using TeeProcs.Units;
using TeeConst.Units;

namespace TeeTranslate
{
	namespace Units
	{
		/// <summary>
		/// <para>Delphi class</para>
		/// </summary>
		public sealed class TeeTranslate
		{
			/// <summary>
			/// <para>Shows the language choosing dialog</para>
			/// </summary>
			public static bool TeeAskLanguage()
			{
				// Returns true only when the language dialog closes with OK. The dialog is freed
				// on every path.
				bool result = false;
				// The dialog is created with a null owner, so only the finally block below frees
				// it.
				TAskLanguage A = new TAskLanguage(null);

				try 
				{
					// ShowModal returns the modal result as an int, so mrOk is cast before the
					// comparison.
					if (A.ShowModal() == ((int) Borland.Vcl.TModalResult.mrOk))
						result = true;
				}
				finally 
				{
					A.Free();
				}
				return result;
			}
			
			/// <summary>
			/// Null and empty compare equal. Otherwise the comparison is ordinal and
			/// case-sensitive.
			/// </summary>
			private static bool SameString(string A, string B)
			{
				return string.Equals(A ?? "", B ?? "");
			}
			
			/// <summary>
			/// TeeLanguage lines have the form KEY=Text, and the first matching key wins. Pos is
			/// 1-based, so for "SAVE=Guardar" p is 5, the key is Substring(0, 4) and the value is
			/// Substring(5) = "Guardar". Lines without "=" are skipped. Returns "" when no language
			/// is loaded or nothing matches.
			/// </summary>
			internal static string LookupTranslation(string St)
			{
				int p = 0, t = 0, stop = 0;
				string tmpS = "";
				// Each lookup scans the whole list in order, so the cost grows with the number of
				// entries.
				if (TeeConst.Units.TeeConst.TeeLanguage != null)
				{
					stop = TeeConst.Units.TeeConst.TeeLanguage.Count - 1;
					t = 0;
					if (stop >= t)
					{
						do
						{
							tmpS = TeeConst.Units.TeeConst.TeeLanguage.get_Strings(t);
							p = Borland.Delphi.Units.System.Pos("=", tmpS);
							// Keys from TeeCanTranslate are always upper-case and the match is
							// exact, so a file key such as "Save" is never matched; it must be
							// written "SAVE".
							if ((p > 0) && SameString(tmpS.Substring(0, p - 1), St))
								return tmpS.Substring(p);
							++t;
						}
						while (t <= stop);
					}
				}
				return "";
			}
			
			/// <summary>
			/// <para>default function</para>
			/// </summary>
			public static bool TeeCanTranslate(ref string S, ref string HotKeyList)
			{
				bool result = false;
				bool gotHotKey = false;
				bool gotDots = false, gotComma = false;
				string aS = "";
				string NS = "";
				string hk = "";
				string translated = "";


				// These three exact strings are left untouched and return false. The test runs
				// before trimming, so " ? " is not caught here; it is trimmed to "?" and looked up
				// under the key "?".
				if ((!SameString(S, "?")) && (!SameString(S, "%")) && (!SameString(S, "0")))
				{
					// S is trimmed in place even when no translation is found, so
					// TeeTranslateString returns untranslated text trimmed.
					S = Borland.Vcl.Units.SysUtils.Trim(S);
					if (!string.IsNullOrEmpty(S))
					{
						gotDots = false;
						gotComma = false;
						NS = Borland.Vcl.Units.Menus.StripHotkey(S);
						// A hotkey counts as present only when stripping the "&" changed the text.
						gotHotKey = !SameString(NS, S);
						// The original hotkey character is kept only for the at-end style. The
						// in-place style picks a new letter from the translation.
						if (TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd & gotHotKey)
							hk = Borland.Vcl.Units.Menus.GetHotkey(S);
						// The lookup key is upper-case, has no "&", and drops one trailing ":" and
						// then one trailing "...". For example, "&Open...:" gives the key "OPEN".
						aS = Borland.Vcl.Units.SysUtils.UpperCase(NS);
						// Only one colon is removed, so "NAME::" gives the key "NAME:".
						if ((aS != null) && aS.EndsWith(":", StringComparison.Ordinal))
						{
							gotComma = true;
							aS = aS.Substring(0, aS.Length - 1);
						}
						if ((aS != null) && aS.EndsWith("...", StringComparison.Ordinal))
						{
							gotDots = true;
							aS = aS.Substring(0, aS.Length - 3);
						}
						// An entry whose text is empty counts as not translated.
						translated = LookupTranslation(aS);
						// On failure the result stays false and S keeps its trimmed, untranslated
						// form.
						if (!string.IsNullOrEmpty(translated))
						{
							// The translation replaces the whole text, so the original "&"
							// position is lost and rebuilt below.
							S = translated;
							if (gotHotKey)
							{
								if (TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd)
									S = S + "(" + "&" + Borland.Vcl.Units.SysUtils.UpperCase(hk) + ")";
								else
								{
									// Otherwise the "&" goes before the first letter or digit not
									// yet in HotKeyList. With HotKeyList "A", "Abrir" becomes
									// "A&brir" and HotKeyList becomes "Ab". The check is
									// case-sensitive, and if every candidate is taken no "&" is
									// added.
									int k = 1;
									int stop_1 = S.Length;
									if (stop_1 >= k)
									{
										for (; ; )
										{
											// The ranges are the ASCII digits 0-9, capitals A-Z
											// and lower-case a-z. Other characters are never
											// chosen as hotkeys.
											byte ch = (byte) S [k - 1];
											if (ch >= 48 && ch < 58 || ch >= 65 && ch < 91 || ch >= 97 && ch < 123)
											{
												// Pos returns 0 when the character does not appear
												// anywhere in HotKeyList.
												if (Borland.Delphi.Units.System.Pos(S [k - 1].ToString(), HotKeyList) == 0)
												{
													HotKeyList = HotKeyList + S [k - 1].ToString();
													// k is 1-based, so the "&" goes just before the
													// character at zero-based index k-1.
													S = S.Substring(0, k - 1) + "&" + S.Substring(k - 1);
													break;
												}
											}
											// The loop stops after the last character when no free
											// candidate was found.
											if (++k > stop_1)
												break;
										}
									}
								}
							}
							// Dots are re-appended before the colon, so "...:" keeps its original
							// order.
							if (gotDots)
								S = S + "...";
							// The colon is always added last, after any dots.
							if (gotComma)
								S = S + ":";
							// True only when a non-empty translation replaced S.
							result = true;
						}
					}
				}
				return result;
			}
			
			/// <summary>
			/// <para>translate a string depending on the current Language</para>
			/// </summary>
			public static string TeeTranslateString(string Text)
			{
				string result = "";
				string tmpS = "";

				result = Text;
				// Each call starts with an empty HotKeyList, so hotkeys from separate calls are
				// not checked against each other.
				TeeCanTranslate(ref result, ref tmpS);
				return result;
			}
			
			internal static bool IsExcludedChild(ref TranslateExcludeList ExcludeRec, System.ComponentModel.Component AComponent)
			{
				int t = 0, stop = 0;
				// A null exclusion list means no child is excluded.
				stop = ExcludeRec.ExcludedChilds == null ? -1 : ExcludeRec.ExcludedChilds.Length - 1;
				t = 0;
				if (stop >= t)
				{
					do
					{
						// object.Equals uses the component's Equals, which by default compares
						// references.
						if (object.Equals(AComponent, ExcludeRec.ExcludedChilds [t]))
							return true;
					}
					while (++t <= stop);
				}
				return false;
			}
			
			/// <summary>
			/// <para>translate all control text</para>
			/// </summary>
			public static void TeeTranslateAControl(Borland.Vcl.TControl AControl, params Borland.Vcl.TControl[] ExcludedChilds)
			{
				// The exclusion array is put in a record and passed by ref to IsExcludedChild for
				// each component.
				TranslateExcludeList ExcludeRec = new TranslateExcludeList();

				ExcludeRec.ExcludedChilds = ExcludedChilds;


				int t = 0, stop = 0, tIndex = 0;
				string s = "";
				int lIndex;
				string sForList = "";
				// One list covers the control's own text and every component, item, tab, menu
				// caption and hint in this call. In-place hotkeys within a form therefore do not
				// repeat.
				string HotKeyList = "";
				// With no language loaded, nothing is read or changed.
				if (TeeConst.Units.TeeConst.TeeLanguage != null)
				{
					{
						// The control's own text is translated first, so its hotkey gets the first
						// choice of letters.
						Borland.Vcl.TControl with_1 = AControl;
						s = with_1.GetText();
						if (TeeCanTranslate(ref s, ref HotKeyList))
							with_1.SetText(s);
					}
					// Components, not child controls, are walked. These are the components owned
					// by AControl, and their own owned components are not visited.
					stop = Borland.Vcl.TComponentHelper.get_ComponentCount(AControl) - 1;
					t = 0;
					if (stop >= t)
					{
						do
						{
							// An excluded component is skipped entirely, hint included.
							if (!IsExcludedChild(ref ExcludeRec, Borland.Vcl.TComponentHelper.get_Components(AControl, t)))
							{
								// The specific control types must be tested before the final
								// TControl branch, which would otherwise catch them first and
								// translate only their text.
								if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TLabel)
								{
									Borland.Vcl.TLabel with_2 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TLabel;
									s = with_2.GetText();
									if (TeeCanTranslate(ref s, ref HotKeyList))
									{
										with_2.SetText(s);
										// AutoSize is switched on so a longer translated caption
										// is not clipped.
										with_2.AutoSize = true;
									}
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TCheckBox)
								{
									TCheckBox with_3 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as TCheckBox;
									s = with_3.GetText();
									if (TeeCanTranslate(ref s, ref HotKeyList))
										with_3.SetText(s);
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TComboBox)
								{
									Borland.Vcl.TComboBox with_4 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TComboBox;
									// For sorted lists the selection is looked up again by the
									// text it had before translation. Unsorted lists restore the
									// old index.
									if (with_4.Sorted)
									{
										// The sorted path selects by text, so lIndex is not used
										// there.
										lIndex = -1;
										if (with_4.ItemIndex == -1)
											sForList = "";
										else
											sForList = with_4.Items.get_Strings(with_4.ItemIndex);
									}
									else 
									{
										lIndex = with_4.ItemIndex;
										sForList = "";
									}
									tIndex = 0;
									int stop_1 = with_4.Items.Count - 1;
									tIndex = 0;
									if (stop_1 >= tIndex)
									{
										do
										{
											s = with_4.Items.get_Strings(tIndex);
											if (TeeCanTranslate(ref s, ref HotKeyList))
											{
												// The old item text is compared before it is
												// overwritten. If the selected item "LINE" becomes
												// "Línea", sForList becomes "Línea" for the IndexOf
												// below.
												if (with_4.Sorted && SameString(with_4.Items.get_Strings(tIndex), sForList))
													sForList = s;
												with_4.Items.set_Strings(tIndex, s);
											}
										}
										while (++tIndex <= stop_1);
									}
									if (with_4.Sorted)
									{
										// IndexOf gives -1 when the text is not found, for example
										// when sForList is "" and no item is empty. That clears
										// the selection.
										with_4.ItemIndex = with_4.Items.IndexOf(sForList);
									}
									else 
									{
										// Unsorted items keep their positions, so the saved index
										// points to the same item after translation.
										with_4.ItemIndex = lIndex;
									}
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TListBox)
								{
									Borland.Vcl.TListBox with_5 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TListBox;
									if (with_5.Sorted)
									{
										lIndex = -1;
										// Also treats an ItemIndex beyond the item count as no
										// selection, so get_Strings is never called out of range.
										if ((with_5.ItemIndex == -1) || (with_5.ItemIndex >= with_5.Items.Count))
											sForList = "";
										else
											sForList = with_5.Items.get_Strings(with_5.ItemIndex);
									}
									else 
									{
										lIndex = with_5.ItemIndex;
										sForList = "";
									}
									tIndex = 0;
									int stop_2 = with_5.Items.Count - 1;
									tIndex = 0;
									if (stop_2 >= tIndex)
									{
										do
										{
											s = with_5.Items.get_Strings(tIndex);
											if (TeeCanTranslate(ref s, ref HotKeyList))
											{
												if (with_5.Sorted && SameString(with_5.Items.get_Strings(tIndex), sForList))
													sForList = s;
												with_5.Items.set_Strings(tIndex, s);
											}
										}
										while (++tIndex <= stop_2);
									}
									if (with_5.Sorted)
									{
										with_5.ItemIndex = with_5.Items.IndexOf(sForList);
									}
									else 
									{
										with_5.ItemIndex = lIndex;
									}
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TRadioGroup)
								{
									{
										Borland.Vcl.TRadioGroup with_6 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TRadioGroup;
										// The group caption and each radio item are translated
										// separately, all with the same HotKeyList.
										s = with_6.GetText();
										if (TeeCanTranslate(ref s, ref HotKeyList))
											with_6.SetText(s);
										tIndex = 0;
										int stop_3 = with_6.Items.Count - 1;
										tIndex = 0;
										if (stop_3 >= tIndex)
										{
											do
											{
												s = with_6.Items.get_Strings(tIndex);
												if (TeeCanTranslate(ref s, ref HotKeyList))
													with_6.Items.set_Strings(tIndex, s);
											}
											while (++tIndex <= stop_3);
										}
									}
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TPageControl)
								{
									{
										Borland.Vcl.TPageControl with_7 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TPageControl;
										tIndex = 0;
										// Each page's caption is translated through the page, not
										// through the page control's own text.
										int stop_4 = with_7.PageCount - 1;
										tIndex = 0;
										if (stop_4 >= tIndex)
										{
											do
											{
												s = with_7.get_Pages(tIndex).GetText();
												if (TeeCanTranslate(ref s, ref HotKeyList))
													with_7.get_Pages(tIndex).SetText(s);
											}
											while (++tIndex <= stop_4);
										}
									}
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TTabControl)
								{
									{
										Borland.Vcl.TTabControl with_8 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TTabControl;
										tIndex = 0;
										int stop_5 = with_8.Tabs.Count - 1;
										tIndex = 0;
										if (stop_5 >= tIndex)
										{
											do
											{
												s = with_8.Tabs.get_Strings(tIndex);
												if (TeeCanTranslate(ref s, ref HotKeyList))
													with_8.Tabs.set_Strings(tIndex, s);
											}
											while (++tIndex <= stop_5);
										}
									}
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TMenuItem)
								{
									TMenuItem with_9 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as TMenuItem;
									// Menu items are not controls, so their Caption property is
									// used instead of GetText/SetText.
									s = with_9.Caption;
									if (TeeCanTranslate(ref s, ref HotKeyList))
										with_9.Caption = s;
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TPopupMenu)
								{
									{
										Borland.Vcl.TPopupMenu with_11 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TPopupMenu;
										tIndex = 0;
										int stop_6 = with_11.Items.Count - 1;
										tIndex = 0;
										if (stop_6 >= tIndex)
										{
											do
											{
												{
													// Only the popup's direct items are translated here.
													Borland.Vcl.TMenuItem with_12 = with_11.Items.get_Items(tIndex);
													// Submenus below these items are not walked.
													s = with_12.Caption;
													if (TeeCanTranslate(ref s, ref HotKeyList))
														with_12.Caption = s;
												}
											}
											while (++tIndex <= stop_6);
										}
									}
								}
								else 
									if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TControl)
								{
									{
										// Handles any other control, for example buttons and
										// panels, through its generic text.
										Borland.Vcl.TControl with_13 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as Borland.Vcl.TControl;
										s = with_13.GetText();
										if (TeeCanTranslate(ref s, ref HotKeyList))
											with_13.SetText(s);
									}
								}
								// Hints are translated for every non-excluded control, whatever
								// branch handled its text. Empty hints are skipped.
								if (Borland.Vcl.TComponentHelper.get_Components(AControl, t) is Borland.Vcl.TControl)
								{
									{
										TControl with_14 = Borland.Vcl.TComponentHelper.get_Components(AControl, t) as TControl;
										s = with_14.Hint;
										if (!string.IsNullOrEmpty(s))
										{
											if (TeeCanTranslate(ref s, ref HotKeyList))
												with_14.Hint = s;
										}
									}
								}
							}
						}
						while (++t <= stop);
					}
				}
			}
			
			/// <summary>
			/// <para>Gets/Sets the Language to use when translating controls/strings</para>
			/// </summary>
			public static int TeeLanguageRegistry()
			{
				int result = 0;
				// Gives -1 when no "Language" option has been saved. Where the option is stored is
				// up to TeeReadIntegerOption.
				result = TeeProcs.Units.TeeProcs.TeeReadIntegerOption("Language", -1);
				return result;
			}
			
			public static void TeeLanguageSaveRegistry(int LanguageNum)
			{
				// Written under the same "Language" name that TeeLanguageRegistry reads.
				TeeProcs.Units.TeeProcs.TeeSaveIntegerOption("Language", LanguageNum);
			}
			
			public static void Finalization()
			{
				// Clears the control translation hook set by RegisterTranslationHooks.
				TeeProcs.Units.TeeProcs.TeeTranslateHook = null;
			}
			
			/// <summary>
			/// Both hooks are set when the unit is first initialized.
			/// </summary>
			public static void RegisterTranslationHooks()
			{
				// From here on, code that calls the TeeProcs hooks reaches TeeTranslateAControl
				// and TeeTranslateString.
				TeeProcs.Units.TeeProcs.TeeTranslateHook = new TeeProcs.TTeeTranslateHook(TeeTranslateAControl);
				TeeProcs.Units.TeeProcs.TeeTranslateStringHook = new TeeProcs.TTeeTranslateStringHook(TeeTranslateString);
			}
			/// <summary>
			/// Runs once, before the first use of the class.
			/// </summary>
			static TeeTranslate()
			{
				//INITIALIZATION
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeTranslate)).TypeHandle);
				// The dependent units' class constructors are forced to run here, TeeConst
				// included, which holds TeeLanguage, so their static state is ready before the
				// hooks are installed.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Delphi.Units.System)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Graphics)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Forms)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Controls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.StdCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Buttons)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.ExtCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.SysUtils)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Classes)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.ComCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Menus)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Math)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeCanvas.Units.TeCanvas)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeProcs.Units.TeeProcs)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeConst.Units.TeeConst)).TypeHandle);
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
				// The hooks are installed last, after every dependency above has been initialized.
				RegisterTranslationHooks();
			}
		}
	}
}
