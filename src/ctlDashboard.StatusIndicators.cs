/*
 * Refreshes seven dashboard status indicators. Each indicator is a picture box showing one of four
 * icons, paired with a label whose DevExpress SuperTip holds a title and usually a body line. A
 * single method maps six EnmDashItemStatus values and the isOp1 flag onto these pairs, checking
 * conditions that cover all items first. A stopped service, or a firewall that is Inactive or
 * NoAccess, paints all seven items alike and skips the other arguments. Otherwise each item is
 * decided on its own, and for some items an unmatched value leaves the previous image and tooltip
 * in place. Besides the arguments, the method reads serviceRunning, IsLayoutDisabled, the active
 * licence type, ProductNameFull and, in one case, the URLScan settings.
 */
using DevExpress.XtraEditors;
using GuardoBO.Service;
using GuardoBO;
using GuardoBO.Types;
using BelbeTor.Properties;

namespace BelbeTor
{
    public partial class ctlDashboard : DevExpress.XtraEditors.XtraUserControl 
    {
        /// <summary>
        /// Writes its result straight into seven picture box and label pairs and returns nothing.
        /// Every labelControl it touches must already have a SuperTip, because each one is
        /// dereferenced without a null check. Since it sets WinForms control properties, it has to
        /// run on the controls' UI thread. The five non-firewall statuses and isOp1 are read only
        /// in the final branch.
        /// </summary>
        private void UpdateStatusIndicators(EnmDashItemStatus firewall, EnmDashItemStatus rdp, EnmDashItemStatus ftp, EnmDashItemStatus sql, EnmDashItemStatus application, EnmDashItemStatus iis, bool isOp1)
        {
            // serviceRunning is the service state SetDefaults takes from frmMain: true while it runs.
            // When serviceRunning is false, none of the status arguments are read. All seven
            // items get Cancel24, and each body line starts with ProductNameFull. Only the first
            // item's title also starts with ProductNameFull.
            if (!serviceRunning)
            {
                // This item is the one driven by firewall in the branches below.
                pictureBox5.Image = Resources.Cancel24;
                // Clearing first leaves the tooltip holding only what this call adds. Without it,
                // each refresh would append another title and body to the items left by the
                // previous call. The same order of image, Clear, title and body repeats for every
                // item in every branch.
                labelControl1.SuperTip.Items.Clear();
                // The strings are joined with no separator, so any spacing between the product
                // name and the looked-up text has to come from the looked-up string itself.
                labelControl1.SuperTip.Items.AddTitle(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2014));
                labelControl1.SuperTip.Items.Add(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2048));

                // This item is the one driven by application and the licence check below.
                pictureBox9.Image = Resources.Cancel24;
                labelControl7.SuperTip.Items.Clear();
                // This block never tests IsLayoutDisabled or the licence. Even under BasicFree,
                // this item therefore shows Cancel24 and gets a body line while the service is
                // stopped.
                labelControl7.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2082));
                labelControl7.SuperTip.Items.Add(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2160));

                // This item is the one driven by ftp below.
                pictureBox8.Image = Resources.Cancel24;
                labelControl4.SuperTip.Items.Clear();
                labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2194));
                labelControl4.SuperTip.Items.Add(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2272));

                // This item is the one driven by rdp below.
                pictureBox6.Image = Resources.Cancel24;
                labelControl5.SuperTip.Items.Clear();
                labelControl5.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2306));
                labelControl5.SuperTip.Items.Add(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2406));

                // This item is the one driven by sql below.
                pictureBox7.Image = Resources.Cancel24;
                labelControl2.SuperTip.Items.Clear();
                labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2440));
                labelControl2.SuperTip.Items.Add(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2514));

                // This item is the one driven by iis below.
                pictureBox4.Image = Resources.Cancel24;
                labelControl17.SuperTip.Items.Clear();
                labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2548));
                labelControl17.SuperTip.Items.Add(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2610));

                // This item is the one driven by isOp1 and the licence check below.
                pictureBox15.Image = Resources.Cancel24;
                labelControl23.SuperTip.Items.Clear();
                labelControl23.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2644));
                labelControl23.SuperTip.Items.Add(SettingsHelper.ProductNameFull + ResourceStrings.StringLookup.pluIrm3R21(2718));
            }
            else if (firewall == EnmDashItemStatus.Inactive)
            {
                // Reached only while serviceRunning is true. An Inactive firewall marks all seven
                // items with Cancel24 and reads none of rdp, ftp, sql, application, iis or isOp1.
                // For example, with firewall Inactive and sql Active, the sql item still shows
                // Cancel24. None of the text here includes ProductNameFull, and the integer keys
                // differ from the stopped-service block.
                pictureBox5.Image = Resources.Cancel24;
                labelControl1.SuperTip.Items.Clear();
                labelControl1.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2752));
                labelControl1.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(2802));

                // The layout and licence test is skipped here as well, so this item gets a body
                // line even under a BasicFree licence.
                pictureBox9.Image = Resources.Cancel24;
                labelControl7.SuperTip.Items.Clear();
                labelControl7.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(2924));
                labelControl7.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(3002));

                pictureBox8.Image = Resources.Cancel24;
                labelControl4.SuperTip.Items.Clear();
                labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(3124));
                labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(3202));

                pictureBox6.Image = Resources.Cancel24;
                labelControl5.SuperTip.Items.Clear();
                labelControl5.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(3324));
                labelControl5.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(3424));

                pictureBox7.Image = Resources.Cancel24;
                labelControl2.SuperTip.Items.Clear();
                labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(3546));
                labelControl2.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(3620));

                pictureBox4.Image = Resources.Cancel24;
                labelControl17.SuperTip.Items.Clear();
                labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(3742));
                labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(3804));

                pictureBox15.Image = Resources.Cancel24;
                labelControl23.SuperTip.Items.Clear();
                labelControl23.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(3926));
                labelControl23.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(4000));
            }
            else if (firewall == EnmDashItemStatus.NoAccess)
            {
                // NoAccess on the firewall switches all seven items to Question24, again without
                // reading the other arguments. With iis Active and isOp1 true, both of those items
                // still show Question24. Because this test follows the Inactive one, a single call
                // shows either the Cancel24 set or the Question24 set, never a mix.
                pictureBox5.Image = Resources.Question24;
                labelControl1.SuperTip.Items.Clear();
                labelControl1.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(4122));
                labelControl1.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(4186));

                pictureBox9.Image = Resources.Question24;
                labelControl7.SuperTip.Items.Clear();
                labelControl7.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(4336));
                labelControl7.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(4400));

                pictureBox8.Image = Resources.Question24;
                labelControl4.SuperTip.Items.Clear();
                labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(4550));
                labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(4614));

                pictureBox6.Image = Resources.Question24;
                labelControl5.SuperTip.Items.Clear();
                labelControl5.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(4764));
                labelControl5.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(4828));

                pictureBox7.Image = Resources.Question24;
                labelControl2.SuperTip.Items.Clear();
                labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(4978));
                labelControl2.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(5042));

                pictureBox4.Image = Resources.Question24;
                labelControl17.SuperTip.Items.Clear();
                labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(5192));
                labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(5256));

                pictureBox15.Image = Resources.Question24;
                labelControl23.SuperTip.Items.Clear();
                labelControl23.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(5406));
                labelControl23.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(5470));
            }
            else
            {
                // Only Active is handled for firewall at this point. Any other value that reaches
                // this branch leaves the first item's image and tooltip as they were from the
                // previous call.
                if (firewall == EnmDashItemStatus.Active)
                {
                    // Each block that follows writes only its own picture box and label. Their
                    // order therefore does not change the outcome, and each is evaluated whether
                    // or not this firewall test matched.
                    pictureBox5.Image = Resources.Ok24;
                    labelControl1.SuperTip.Items.Clear();
                    labelControl1.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(5620));
                    labelControl1.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(5678));
                }

                // ftp handles six values. None, NotActivated and Inactive all use Info24 but
                // carry different tooltip text. A value outside these six leaves the previous
                // image and tooltip in place, because Clear runs only inside a matched branch.
                if (ftp == EnmDashItemStatus.None)
                {
                    pictureBox8.Image = Resources.Info24;
                    labelControl4.SuperTip.Items.Clear();
                    labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(5764));
                    labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(5818));
                }
                else if (ftp == EnmDashItemStatus.NotActivated)
                {
                    pictureBox8.Image = Resources.Info24;
                    labelControl4.SuperTip.Items.Clear();
                    labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(5916));
                    labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(5988));
                }
                else if (ftp == EnmDashItemStatus.Inactive)
                {
                    pictureBox8.Image = Resources.Info24;
                    labelControl4.SuperTip.Items.Clear();
                    labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(6104));
                    labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(6160));
                }
                else if (ftp == EnmDashItemStatus.Fail)
                {
                    // Fail is the only ftp value that gives this item Cancel24 in this branch. Its
                    // other Cancel24 states come from the stopped-service and firewall-Inactive
                    // blocks.
                    pictureBox8.Image = Resources.Cancel24;
                    labelControl4.SuperTip.Items.Clear();
                    labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(6362));
                    labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(6440));
                }
                else if (ftp == EnmDashItemStatus.NoAccess)
                {
                    // This NoAccess affects only the ftp item, unlike a firewall NoAccess, which
                    // sets all seven.
                    pictureBox8.Image = Resources.Question24;
                    labelControl4.SuperTip.Items.Clear();
                    labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(6522));
                    labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(6606));
                }
                else if (ftp == EnmDashItemStatus.Active)
                {
                    pictureBox8.Image = Resources.Ok24;
                    labelControl4.SuperTip.Items.Clear();
                    labelControl4.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(6690));
                    labelControl4.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(6760));
                }

                // iis has no NoAccess case. NoAccess, or any unlisted value, leaves
                // the item as the previous call set it.
                if (iis == EnmDashItemStatus.Active)
                {
                    // Each test compares for equality against a single value, so putting Active
                    // and Fail ahead of the Info24 cases does not change which block runs.
                    pictureBox4.Image = Resources.Ok24;
                    labelControl17.SuperTip.Items.Clear();
                    labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(6882));
                    labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(6936));
                }
                else if (iis == EnmDashItemStatus.Fail)
                {
                    pictureBox4.Image = Resources.Cancel24;
                    labelControl17.SuperTip.Items.Clear();
                    labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(7040));
                    labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(7102));
                }
                else if (iis == EnmDashItemStatus.Inactive)
                {
                    pictureBox4.Image = Resources.Info24;
                    labelControl17.SuperTip.Items.Clear();
                    labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(7174));
                    labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(7230));
                }
                else if (iis == EnmDashItemStatus.None)
                {
                    // None, Inactive and NotActivated all show Info24 and differ only in their
                    // tooltip text, so the tooltip, not the icon, tells them apart.
                    pictureBox4.Image = Resources.Info24;
                    labelControl17.SuperTip.Items.Clear();
                    labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(7432));
                    labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(7492));
                }
                else if (iis == EnmDashItemStatus.NotActivated)
                {
                    pictureBox4.Image = Resources.Info24;
                    // Clear runs before the inner test, so either text pair below starts from an
                    // empty tooltip. If it moved into only one branch, the other branch would
                    // append to stale items.
                    labelControl17.SuperTip.Items.Clear();
                    // This text choice reads the live config and URLScanWatcher, not the
                    // isOp1 argument. The two can therefore disagree within one
                    // refresh.
                    if (SettingsHelper.Config.IsURLScanProtectionOn && (!URLScanWatcher.IsURLScan31Installed))
                    {
                        // The && short-circuits, so IsURLScan31Installed is read only when
                        // IsURLScanProtectionOn is true. Protection on with version 3.1 not
                        // installed selects this pair. Protection off, or on with 3.1 installed,
                        // selects the pair below.
                        labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(7590));
                        labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(7650));
                    }
                    else
                    {
                        labelControl17.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(7878));
                        labelControl17.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(7950));
                    }
                }

                // A disabled layout or a BasicFree licence overrides application completely. Only
                // a title is added here, so this tooltip has no body line.
                if (IsLayoutDisabled || LicMan.ActiveLicenseType == EnmLicenseTypes.BasicFree)
                {
                    // The || short-circuits, so LicMan.ActiveLicenseType is read only when
                    // IsLayoutDisabled is false. For example, a layout that is enabled with a
                    // BasicFree licence and application Active still gives Info24 and a title
                    // only.
                    pictureBox9.Image = Resources.Info24;
                    labelControl7.SuperTip.Items.Clear();
                    labelControl7.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(8066));
                }
                else
                {
                    // Only Active counts as success for application. None, Inactive, Fail,
                    // NoAccess and NotActivated all fall through to Cancel24.
                    if (application == EnmDashItemStatus.Active)
                    {
                        // Ok24 and a body line appear here only when the layout is enabled and the
                        // licence is not BasicFree.
                        pictureBox9.Image = Resources.Ok24;
                        labelControl7.SuperTip.Items.Clear();
                        labelControl7.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(8204));
                        labelControl7.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(8274));
                    }
                    else
                    {
                        // Every path through the layout test and this if/else sets this item.
                        // Unlike ftp, iis, rdp and sql, it never keeps a stale image or tooltip
                        // from an earlier call.
                        pictureBox9.Image = Resources.Cancel24;
                        labelControl7.SuperTip.Items.Clear();
                        labelControl7.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(8394));
                        labelControl7.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(8472));
                    }
                }

                // This repeats the layout and licence test used for application. A change to
                // which licences unlock the feature must be made in both places, and this tooltip
                // also gets a title only.
                if (IsLayoutDisabled || LicMan.ActiveLicenseType == EnmLicenseTypes.BasicFree)
                {
                    // Example: a disabled layout gives Info24 and a title only here, whatever
                    // isOp1 holds and whatever licence is active.
                    pictureBox15.Image = Resources.Info24;
                    labelControl23.SuperTip.Items.Clear();
                    labelControl23.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(8560));
                }
                else
                {
                    // This item follows the isOp1 flag alone. No EnmDashItemStatus
                    // argument affects it, so there is no Info24 or Question24 state beyond the
                    // licence case.
                    if (isOp1)
                    {
                        // With isOp1 true and the licence test passed, this item gets Ok24 and a
                        // body line.
                        pictureBox15.Image = Resources.Ok24;
                        labelControl23.SuperTip.Items.Clear();
                        labelControl23.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(8694));
                        labelControl23.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(8760));
                    }
                    else
                    {
                        // Between this pair and the one above, this item is also rewritten on
                        // every call that reaches the final branch.
                        pictureBox15.Image = Resources.Cancel24;
                        labelControl23.SuperTip.Items.Clear();
                        labelControl23.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(8876));
                        labelControl23.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(8950));
                    }
                }

                // rdp handles four values. NoAccess, NotActivated or any other value leaves
                // the previous image and tooltip unchanged.
                if (rdp == EnmDashItemStatus.Inactive)
                {
                    // Inactive and None share Info24 and are told apart only by their text keys.
                    pictureBox6.Image = Resources.Info24;
                    labelControl5.SuperTip.Items.Clear();
                    labelControl5.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(9034));
                    labelControl5.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(9090));
                }
                else if (rdp == EnmDashItemStatus.None)
                {
                    pictureBox6.Image = Resources.Info24;
                    labelControl5.SuperTip.Items.Clear();
                    labelControl5.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(9202));
                    labelControl5.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(9276));
                }
                else if (rdp == EnmDashItemStatus.Active)
                {
                    pictureBox6.Image = Resources.Ok24;
                    labelControl5.SuperTip.Items.Clear();
                    labelControl5.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(9370));
                    labelControl5.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(9464));
                }
                else if (rdp == EnmDashItemStatus.Fail)
                {
                    // Fail is the only rdp value that gives Cancel24 in this branch. Question24 on
                    // this item can come only from the firewall NoAccess block, because rdp's own
                    // NoAccess has no case here.
                    pictureBox6.Image = Resources.Cancel24;
                    labelControl5.SuperTip.Items.Clear();
                    labelControl5.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(9602));
                    labelControl5.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(9674));
                }

                // sql handles five values. NotActivated is not listed, so it keeps whatever
                // the previous call showed.
                if (sql == EnmDashItemStatus.None)
                {
                    // None and Inactive share Info24 with separate text, as they do for rdp, ftp
                    // and iis.
                    pictureBox7.Image = Resources.Info24;
                    labelControl2.SuperTip.Items.Clear();
                    labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(9778));
                    labelControl2.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(9848));
                }
                else if (sql == EnmDashItemStatus.Inactive)
                {
                    pictureBox7.Image = Resources.Info24;
                    labelControl2.SuperTip.Items.Clear();
                    labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(9976));
                    labelControl2.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(10028));
                }
                else if (sql == EnmDashItemStatus.NoAccess)
                {
                    // Question24 matches the icon used for an all-items NoAccess from firewall,
                    // keeping one meaning for "status could not be read".
                    pictureBox7.Image = Resources.Question24;
                    labelControl2.SuperTip.Items.Clear();
                    labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(10242));
                    labelControl2.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(10322));
                }
                else if (sql == EnmDashItemStatus.Active)
                {
                    // Active gives Ok24 with its own title and body, replacing whatever the
                    // previous call left, because Clear runs first.
                    pictureBox7.Image = Resources.Ok24;
                    labelControl2.SuperTip.Items.Clear();
                    labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(10472));
                    labelControl2.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(10546));
                }
                else if (sql == EnmDashItemStatus.Fail)
                {
                    // This is the last per-item update. With the service running and the firewall
                    // neither Inactive nor NoAccess, an unmatched value for firewall, ftp, iis,
                    // rdp or sql leaves that item as it was. The application and isOp1 items are
                    // set on every call that reaches this branch.
                    pictureBox7.Image = Resources.Cancel24;
                    labelControl2.SuperTip.Items.Clear();
                    labelControl2.SuperTip.Items.AddTitle(ResourceStrings.StringLookup.pluIrm3R21(10660));
                    labelControl2.SuperTip.Items.Add(ResourceStrings.StringLookup.pluIrm3R21(10730));
                }
            }
        }
    }
}
