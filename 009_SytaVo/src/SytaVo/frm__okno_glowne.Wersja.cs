/*
 * Part of the main form that walks a type's inheritance chain, passes the application's SQL
 * connection to a downloader, and shows a panel announcing a newer application version.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using eu.miroTra;

namespace SytaVo
{
	public partial class frm__okno_glowne : OknoGlowneForm
	{
		/// <summary>
		/// Lazily yields the given type and then each base type up to System.Object; a null root
		/// yields nothing.
		/// </summary>
		private IEnumerable<Type> CachedGetAllTypesOfFormRecorders(Type root)
		{
			while (root != null)
			{
				yield return root;
				root = root.BaseType;
			}
		}

		private void InitConnectorDBs(DownloaderBiznes connector)
		{
			connector.InitDBs(App.SQLConnection);
		}

		private void ShowNewVersionPanel(BiznesVersion maxAbnVersion)
		{
			NewVersionPanel pnl = new NewVersionPanel();
			// Only users with this permission get a visible OK button that hides the panel and
			// starts the update; others are asked to contact an administrator.
			if (PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.AdministracjaAktualizacjaRun))
			{
				pnl.InfoText = "Istnieje nowa wersja aplikacji: " + maxAbnVersion.ToString() + Environment.NewLine + Environment.NewLine + "Czy chcesz ją zainstalować teraz ?";
				pnl.OKClick += (ss, ee) =>
				{
					pnl.Hide();
					App.WersjaUpdateWeb(false);
				};
				pnl.BtnOKVisible = true;
			}
			else
			{
				pnl.InfoText = "Istnieje nowa wersja aplikacji: " + maxAbnVersion.ToString() + Environment.NewLine + Environment.NewLine + "Skontaktuj się z administratorem w celu aktualizacji";
			}
			pnl.EXITClick += (ss, ee) => pnl.Hide();
			// Anchors the panel 20 pixels in from the form's right edge and 43 pixels above its
			// bottom edge.
			pnl.Location = new Point(Width - pnl.Width - 20, Height - 43 - pnl.Height);
			Controls.Add(pnl);
		}
	}
}
