/*
 * Drives the whole user interface of the gateway tool. It connects to the device over a serial
 * port, loads the device's products, scenes, groups and input connections into the shared domain,
 * and swaps pages in and out of the main window. Each page reports user actions through one of
 * four event callbacks, which open dialogs, send device commands through the application layer and
 * then restore the page or reload data. Reset is the entry point for connecting and is called
 * again after reboots, key changes and firmware updates. Reload always refreshes products, scenes,
 * groups and connections in that fixed order.
 */
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Domain;
using ZENVONEX.Domain.Command;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Group;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.Scene;
using ZENVONEX.Domain.State;
using ZENVONEX.Presentation.View;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;
using ZENVONEX.Presentation.View.Pages;
using ZENVONEX.Serial;
using System.Timers;
using Timer = System.Timers.Timer;

namespace ZENVONEX.Presentation
{
    /// <summary>
    /// Implements IVXPageManager. One instance owns all six pages and keeps only one of them in the
    /// content cell at a time.
    /// </summary>
    public class VXPageManager : IVXPageManager
    {
        /// <summary>
        /// Selects how a reload presents itself. AfterDelete swaps the busy text in
        /// InitializeProducts for the delete text. It also stops the node-information waiter set up
        /// in Reset from writing the remaining product count over the overlay.
        /// </summary>
        public enum VXReloadMode
        {
            Normal,
            AfterDelete
        }
        /// <summary>
        /// Set by InitializeSetup. Until then every _mainForm?.Invoke call is skipped, so no page
        /// change or data load happens before the form is known.
        /// </summary>
        private VXMainForm? _mainForm;
        /// <summary>
        /// Replaced by InitializeNavigation with the form's own bar; this default instance only
        /// keeps the field non-null before that.
        /// </summary>
        private VXNavigationBar _navigation = new VXNavigationBar();
        /// <summary>
        /// PresentPage puts the active page into cell column 0, row 1 of this panel.
        /// InitializePages replaces the panel with the form's own.
        /// </summary>
        private TableLayoutPanel _mainContainer = new TableLayoutPanel();
        private readonly IVXApplication _application;
        private readonly IVXDomain _domain;
        /// <summary>
        /// The page now shown, or null after PresentPage(null). It is compared by reference to
        /// choose the selected button, to decide whether the poll timer acts, and to decide whether
        /// Back does anything.
        /// </summary>
        private VXPage? _pageCurrent = null;
        private VXPageStart _pageStart;
        private VXPageProduct _pageProduct;
        private VXPageScene _pageScene;
        private VXPageInput _pageInput;
        private VXPageSetupDevice _pageDeviceManagement;
        private VXPageSetupUpdate _pageSoftwareUpdate;
        /// <summary>
        /// A WinForms timer, so its Tick runs on the UI thread; see PollForStateChange.
        /// </summary>
        private System.Windows.Forms.Timer _stateTimer;
        /// <summary>
        /// Written by Reload and read by InitializeProducts and by the node-information callback
        /// registered in Reset.
        /// </summary>
        private VXReloadMode _reloadMode = VXReloadMode.Normal;
        /// <summary>
        /// Stops a second inline product rename from starting while one EditInput is still open.
        /// ProductEdit sets it and the edit callback clears it.
        /// </summary>
        private bool _editProductDisable = false;
        /// <summary>
        /// Kept in a field so the dialog callback in SceneRecord reads SceneName from the same
        /// instance it opened.
        /// </summary>
        private VXDialogSceneRecord _sceneRecord = null;
        /// <summary>
        /// Same guard as _editProductDisable, for scene renames.
        /// </summary>
        private bool _editSceneDisable = false;
        /// <summary>
        /// Path chosen in SetupSelectFile. SetupUploadFile refuses to upload while it is null or
        /// empty, and ResetFirmwareFile clears it after a successful update.
        /// </summary>
        private string? _selectedFilePath = null;

        public VXMainForm? MainForm { get { return _mainForm; } }
        public VXPageStart PageStart { get { return _pageStart; } }
        public VXPageProduct PageProduct { get { return _pageProduct; } }
        public VXPageScene PageScene { get { return _pageScene; } }
        public VXPageInput PageInput { get { return _pageInput; } }
        public VXPageSetupDevice PageDeviceManagement { get { return _pageDeviceManagement; } }
        public VXPageSetupUpdate PageSoftwareUpdate { get { return _pageSoftwareUpdate; } }

        /// <summary>
        /// Builds every page once, each with the handler for its events. The start and product
        /// pages share PageProductEvent, and the two setup pages share PageSetupEvent. The state
        /// timer gets a 10 s interval and is started at once by PollForStateChange, but its tick
        /// only acts while the start page is shown.
        /// </summary>
        public VXPageManager(IVXApplication application, IVXDomain domain)
        {
            _application = application;
            _domain = domain;
            _pageStart = new VXPageStart(_application, PageProductEvent);
            _pageProduct = new VXPageProduct(_application, PageProductEvent);
            _pageScene = new VXPageScene(_application, PageSceneEvent);
            _pageInput = new VXPageInput(_application, PageConnectionEvent);
            _pageDeviceManagement = new VXPageSetupDevice(_application, PageSetupEvent);
            _pageSoftwareUpdate = new VXPageSetupUpdate(_application, PageSetupEvent);
            _stateTimer = new System.Windows.Forms.Timer { Interval = 10000 };
            PollForStateChange();
        }

        /// <summary>
        /// Reconnects from scratch. It picks a serial port and opens it. Depending on the mode the
        /// application is left in, it then shows the firmware update page, the start page or the
        /// reloaded product page. It is also run by the reboot waiter it registers and after
        /// destructive setup actions.
        /// </summary>
        public void Reset()
        {
            // portList and port are captured by the timer delegate, so they persist across retries
            // and each retry takes the next port from the same list.
            List<string> portList = new List<string>();
            string port = "";
            // Closing any open dialog and re-applying the navigation captions happen on the UI
            // thread before the page is cleared.
            _mainForm?.Invoke(() =>
            {
                VXDialog.CloseDialog();
                InitializeNavigation(_navigation);
            });
            // Passing null removes the current page without showing another, so nothing stale
            // stays on screen while reconnecting.
            PresentPage(null);
            VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_connection"));
            // With the domain marked TestMode, the next PresentPage hides the products,
            // scenes and connections buttons until the device reports Gateway again.
            _domain.State.State = VXDomainState.TestMode;
            // System.Timers.Timer raises Elapsed on a thread-pool thread. The first attempt
            // therefore starts after 100 ms and runs off the UI thread.
            Timer timer = new Timer() { Interval = 100 };
            timer.Elapsed += delegate (object? s, ElapsedEventArgs e)
            {
                // The timer is stopped and switched to 10000 ms. Later attempts happen only when
                // the serial callback below restarts it, 10 s apart.
                timer.Stop();
                timer.Interval = 10000;
                // The list is refilled only after it has been used up, so once every port has been
                // tried the scan starts over with a fresh port list.
                if (portList.Count == 0)
                {
                    portList = VXSerialPort.PortList();
                }
                if (portList.Count == 0)
                {
                    port = "";
                }
                // Takes ports off the front until one that is not a Bluetooth port turns up;
                // Bluetooth ports checked on the way are dropped. Example: with the list [A
                // (Bluetooth), B, C], B is picked and [C] is left for the next retry. If every
                // remaining port is Bluetooth, port keeps the value from the previous attempt.
                while (portList.Count > 0)
                {
                    string p = portList[0];
                    portList.RemoveAt(0);
                    if (_application?.IsBluetoothPort(p) == false)
                    {
                        port = p;
                        break;
                    }
                }
                _application?.InitializeSerial(port, () =>
                {
                    // NotConnected mode is treated as a failed attempt: the timer is restarted to try
                    // the next port, and the serial status is only logged.
                    if (_application?.Mode == VXApplicationMode.NotConnected)
                    {
                        timer.Start();
                        if (_application != null)
                        {
                            string status;
                            // Maps the status to text for the debug log only; the user still sees
                            // just the busy dialog.
                            switch (_application.SerialStatus)
                            {
                                case VXSerialStatus.OK: status = "OK"; break;
                                case VXSerialStatus.NoInfrastructure: status = "Internal error"; break;
                                case VXSerialStatus.NoPorts: status = "No ports available"; break;
                                case VXSerialStatus.NoAccess: status = "No access"; break;
                                case VXSerialStatus.NoAnswer: status = "No answer"; break;
                                default: status = "Unknown"; break;
                            }
                            VXDebug.WriteLine("Serial status: " + status);
                        }
                    }
                    else
                    {
                        // Any other mode counts as a connected device, so the busy dialog is
                        // closed before the page is chosen.
                        VXDialog.CloseDialog();

                        // In boot-loader mode only the firmware update page is shown; neither
                        // protocol nor state is read.
                        if (_application?.Mode == VXApplicationMode.Bootloader)
                        {
                            PresentPage(_pageSoftwareUpdate);
                        }
                        else
                        {
                            // The protocol is read before the state. Neither read's result is
                            // checked: the branch below goes by Mode and the domain state alone.
                            _application?.DomainReadProtocol(result =>
                            {
                                _application?.DomainReadState(result =>
                                {
                                    // The four waiters below are registered only in application
                                    // mode and stay active for later events. A device reboot
                                    // triggers a full Reset. A table change reloads everything.
                                    // Node information updates the overlay text. Node status
                                    // becomes a user message.
                                    if (_application?.Mode == VXApplicationMode.Connected)
                                    {
                                        _application?.WaitForSystemReboot(() =>
                                        {
                                            Reset();
                                        });

                                        _application?.WaitForSystemTableChanged(() =>
                                        {
                                            // Reloads only when the command handler is empty, so a
                                            // table change reported while this tool's own commands
                                            // are pending does not start a reload on top of them.
                                            if (IsIdle())
                                            {
                                                Reload(VXReloadMode.Normal, () =>
                                                {
                                                    PresentPage(_pageProduct);
                                                });
                                            }
                                        });
                                        _application?.WaitForNodeInformation(() =>
                                        {
                                            // During a reload after a delete, the overlay keeps
                                            // its delete text instead of the remaining product
                                            // count.
                                            if (_reloadMode != VXReloadMode.AfterDelete)
                                            {
                                                // The {{product_count}} placeholder in the
                                                // translated text is replaced with the domain's
                                                // remaining product count.
                                                VXDialog.Overlay?.ShowText(VXLanguage.Translate("dialog_busy_products").Replace("{{product_count}}", _domain.RemainingProductCount.ToString()));
                                            }
                                        });
                                        _application?.WaitForNodeStatus(x =>
                                        {
                                            // Only three results produce a message. A ProgramComplete is
                                            // posted as a normal completion notice rather than an
                                            // error, and any other result is ignored.
                                            switch (x)
                                            {
                                                case VXCommandResult.WrongSystemKey:
                                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_wrong_system_key"));
                                                    break;
                                                case VXCommandResult.NoContact:
                                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_no_contact"));
                                                    break;
                                                case VXCommandResult.ProgramComplete:
                                                    VXMessage.Add(VXMessage.VXMessageType.Normal, VXLanguage.Translate("message_notice_program_complete"));
                                                    break;
                                            }
                                        });

                                        // Only Gateway loads the device data and shows the
                                        // product page. Every other state leads to the start page
                                        // in beacon or gateway layout.
                                        if ((_domain.State.State == VXDomainState.Gateway))
                                        {
                                            // Continue where we left
                                            Reload(VXReloadMode.Normal, () =>
                                            {
                                                PresentPage(_pageProduct);
                                            });
                                        }
                                        else
                                        {
                                            // Present start screen for gateway or beacon
                                            ClearContent();
                                            // The list pages are cleared first so they hold no
                                            // entries from an earlier connection. The start page
                                            // layout then follows the state that was just read.
                                            PresentPage(_pageStart);
                                            if (_domain.State.State == VXDomainState.Beacon)
                                            {
                                                _pageStart.EnableBeacon(_mainForm);
                                            }
                                            else
                                            {
                                                _pageStart.EnableGateway(_mainForm);
                                            }
                                        }
                                    }
                                    else if (_application?.Mode == VXApplicationMode.Unsupported)
                                    {
                                        // A device with unsupported firmware only gets the
                                        // firmware update page.
                                        PresentPage(_pageSoftwareUpdate);
                                    }
                                }, VXCommand.TIMEOUT_10000);
                            }, VXCommand.TIMEOUT_10000);
                        }
                    }
                });
            };
            // The timer is restarted only by the NotConnected branch above, so retries end as soon as a
            // port leaves the application in any other mode.
            timer.Start();
        }

        /// <summary>
        /// Hooks the state timer so that every 10 s, while the start page is shown, the device
        /// state is re-read; on other pages the tick does nothing. Each call adds another Tick
        /// handler, and the constructor calls it once.
        /// </summary>
        public void PollForStateChange()
        {
            _stateTimer.Tick += delegate (object? s, EventArgs e)
            {
                if (_pageCurrent == _pageStart)
                {
                    DomainSetState();
                }
            };
            _stateTimer.Start();
        }

        /// <summary>
        /// Re-reads the device state. Only if it differs from the value before the read does it
        /// switch the start page between beacon and gateway layout. Used by the poll timer and
        /// after a failed receive or search.
        /// </summary>
        public void DomainSetState()
        {
            // Captured before the read so the callback can compare against the state the read
            // replaces.
            VXDomainState previousState = _application.Domain.State.State;
            _application.DomainReadState(result =>
            {
                if (_application.Domain.State.State != previousState)
                {
                    if (_domain.State.State == VXDomainState.Beacon)
                    {
                        _pageStart.EnableBeacon(_mainForm);
                    }
                    else
                    {
                        _pageStart.EnableGateway(_mainForm);
                    }
                }
            }, VXCommand.TIMEOUT_1000);
        }

        /// <summary>
        /// Empties the three list pages on the UI thread; the domain lists are not touched here.
        /// </summary>
        public void ClearContent()
        {
            _mainForm?.Invoke(() =>
            {
                _pageProduct.ClearProducts();
                _pageScene.ClearScenes();
                _pageInput.ClearInput();
            });
        }

        /// <summary>
        /// Clears the domain and reloads in a fixed chain: gateway check, products, scenes, groups,
        /// connections. handler runs on the UI thread only if every step succeeds. Each step calls
        /// its handler only on success and otherwise just posts an error, so a failure anywhere
        /// ends the chain.
        /// </summary>
        public void Reload(VXReloadMode reloadMode, Action? handler = null)
        {
            _reloadMode = reloadMode;
            _domain.Clear();
            CheckForGatewayAndRecover(() =>
            {
                InitializeProducts(() =>
                {
                    InitializeScenes(() =>
                    {
                        InitializeGroups(() =>
                        {
                            InitializeConnections(() =>
                            {
                                _mainForm?.Invoke(() =>
                                {
                                    handler?.Invoke();
                                });
                            });
                        });
                    });
                });
            });
        }

        /// <summary>
        /// Reads the state and continues only when it is Gateway. GatewayNoActuators and BeaconNotConfigured send
        /// the user back to the gateway start page, and Beacon to the beacon start page, with
        /// the domain cleared in both cases. Any other state triggers a full Reset. In none of
        /// these cases does handler run.
        /// </summary>
        public void CheckForGatewayAndRecover(Action handler)
        {
            _application.DomainReadState(result =>
            {
                switch (_application.Domain.State.State)
                {
                    case VXDomainState.Gateway:
                        handler?.Invoke();
                        break;
                    case VXDomainState.GatewayNoActuators:
                    case VXDomainState.BeaconNotConfigured:
                        _domain.Clear();
                        PresentPage(_pageStart);
                        _pageStart.EnableGateway(_mainForm);
                        break;
                    case VXDomainState.Beacon:
                        _domain.Clear();
                        PresentPage(_pageStart);
                        _pageStart.EnableBeacon(_mainForm);
                        break;
                    default:
                        Reset();
                        break;
                }
            }, VXCommand.TIMEOUT_10000);
        }

        /// <summary>
        /// Must run before pages are used. It supplies the form that every Invoke goes through and
        /// makes that form the owner of messages.
        /// </summary>
        public void InitializeSetup(VXMainForm mainForm)
        {
            _mainForm = mainForm;
            VXMessage.SetOwner(_mainForm);
        }

        /// <summary>
        /// Only selects the language. Captions already set stay until InitializeNavigation or
        /// InitializePages runs again.
        /// </summary>
        public void InitializeLanguage(string language)
        {
            VXLanguage.SelectLanguage(language);
        }

        /// <summary>
        /// Stores the bar, sets every caption from the current language and routes all button
        /// clicks to NavigationClicked. Reset and the language menu call it again to refresh the
        /// captions.
        /// </summary>
        public void InitializeNavigation(VXNavigationBar navigation)
        {
            _navigation = navigation;
            _navigation.ButtonBack.Caption = VXLanguage.Translate("navigation_back");
            _navigation.ButtonProducts.Caption = VXLanguage.Translate("navigation_products");
            _navigation.ButtonScenes.Caption = VXLanguage.Translate("navigation_scenes");
            _navigation.ButtonConnections.Caption = VXLanguage.Translate("navigation_connections");
            _navigation.ButtonSetup.Caption = VXLanguage.Translate("navigation_setup");
            _navigation.ButtonLanguage.Caption = VXLanguage.Translate("language");
            _navigation.SetHandler(NavigationClicked);
        }

        /// <summary>
        /// First data step of Reload. It runs wholly inside Invoke on the UI thread and shows a
        /// busy dialog whose text depends on _reloadMode. After pending commands finish, it reads
        /// all products and then their information.
        /// </summary>
        public void InitializeProducts(Action? handler = null)
        {
            _mainForm?.Invoke(() =>
            {
                string busyText = "";
                switch (_reloadMode)
                {
                    case VXReloadMode.Normal:
                        busyText = VXLanguage.Translate("dialog_busy_products_first");
                        break;
                    case VXReloadMode.AfterDelete:
                        busyText = VXLanguage.Translate("dialog_busy_delete_product");
                        break;
                }
                VXDialog.OpenBusyDialog(_mainForm, busyText);
                // WaitForIdle pumps window messages while it waits, so the busy dialog keeps
                // painting although this runs on the UI thread.
                WaitForIdle();
                _application.ProductReadAll(result =>
                {
                    if (result == VXCommandResult.OK)
                    {
                        // Information is read only after the product list read succeeded. A
                        // failure in either read posts the same load error and closes the dialog
                        // without calling handler.
                        _application.ProductReadInformationAll(result =>
                        {
                            if (result == VXCommandResult.OK)
                            {
                                _mainForm?.Invoke(() =>
                                {
                                    // An empty product list is not treated as a failure: a warning
                                    // is posted and the chain continues.
                                    if (_domain.ProductList.Count == 0)
                                    {
                                        VXMessage.Add(VXMessage.VXMessageType.Warning, VXLanguage.Translate("message_warning_no_products"));
                                    }
                                    _pageProduct.ClearProducts();
                                    foreach (VXProduct product in _domain.ProductList)
                                    {
                                        _pageProduct.AddProduct(product);
                                        // In test mode each product appears ten times on the page,
                                        // once plus nine copies; the domain list is unchanged.
                                        if (VXDebug.TestMode)
                                        {
                                            for (int i = 0; i < 9; i++)
                                            {
                                                _pageProduct.AddProduct(product);
                                            }
                                        }
                                    }
                                    // The filter list is built after every product has been added,
                                    // so it covers all entries.
                                    _pageProduct.BuildFilterList();

                                    handler?.Invoke();
                                });
                            }
                            else
                            {
                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_load_product"));
                            }
                            // Control.Invoke runs its delegate synchronously. The busy dialog is
                            // therefore closed only after handler has returned, which in a Reload
                            // means after the scene step has been started.
                            VXDialog.CloseDialog();
                        }, VXCommand.TIMEOUT_LOAD_PRODUCTS);
                    }
                    else
                    {
                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_load_product"));
                        VXDialog.CloseDialog();
                    }
                }, VXCommand.TIMEOUT_LOAD_PRODUCTS);
            });
        }

        /// <summary>
        /// Second data step of Reload. After pending commands finish, it reads all scenes and
        /// rebuilds the scene page from the domain list. On failure only an error is posted and the
        /// chain stops.
        /// </summary>
        public void InitializeScenes(Action? handler = null)
        {
            _mainForm?.Invoke(() =>
            {
                WaitForIdle();
                _application.SceneReadAll(result =>
                {
                    if (result == VXCommandResult.OK)
                    {
                        _mainForm?.Invoke(() =>
                        {
                            _pageScene.ClearScenes();
                            foreach (VXScene scene in _domain.SceneList)
                            {
                                _pageScene.AddScene(scene);
                                // Same test-mode duplication as for products.
                                if (VXDebug.TestMode)
                                {
                                    for (int i = 0; i < 9; i++)
                                    {
                                        _pageScene.AddScene(scene);
                                    }
                                }
                            }
                            handler?.Invoke();
                        });
                    }
                    else
                    {
                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_load_scene"));
                    }
                }, VXCommand.TIMEOUT_10000);
            });
        }

        /// <summary>
        /// Third data step: reads all groups into the domain. No page is filled here; on success
        /// handler runs on the UI thread.
        /// </summary>
        public void InitializeGroups(Action? handler = null)
        {
            _mainForm?.Invoke(() =>
            {
                WaitForIdle();
                _application.GroupReadAll(result =>
                {
                    if (result == VXCommandResult.OK)
                    {
                        _mainForm?.Invoke(() =>
                        {
                            handler?.Invoke();
                        });
                    }
                    else
                    {
                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_load_group"));
                    }
                }, VXCommand.TIMEOUT_10000);
            });
        }

        /// <summary>
        /// Last step of Reload, also run before the input page is shown. It reads all connections
        /// into the domain; callers reactivate or present the input page in handler.
        /// </summary>
        public void InitializeConnections(Action? handler = null)
        {
            _mainForm?.Invoke(() =>
            {
                WaitForIdle();
                _application.ConnectionReadAll(result =>
                {
                    if (result == VXCommandResult.OK)
                    {
                        _mainForm?.Invoke(() =>
                        {
                            handler?.Invoke();
                        });
                    }
                    else
                    {
                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_load_connection"));
                    }
                }, VXCommand.TIMEOUT_10000);
            });
        }

        /// <summary>
        /// Stores the container used by PresentPage and lets each page initialise itself from the
        /// user setup. The language menu calls it again after a change.
        /// </summary>
        public void InitializePages(TableLayoutPanel container)
        {
            _mainContainer = container;
            _pageStart.Initialize(_application.Setup);
            _pageProduct.Initialize(_application.Setup);
            _pageScene.Initialize(_application.Setup);
            _pageInput.Initialize(_application.Setup);
            _pageDeviceManagement.Initialize(_application.Setup);
            _pageSoftwareUpdate.Initialize(_application.Setup);
        }

        /// <summary>
        /// Shows page in the single content cell and deactivates the previous one; null only clears
        /// the cell. Navigation visibility is recomputed from the domain state each time a page is
        /// shown.
        /// </summary>
        public void PresentPage(VXPage? page)
        {
            _mainForm?.Invoke(() =>
            {
                // Whatever control sits in the content cell is removed, even if it is not
                // _pageCurrent.
                Control? pageControl = _mainContainer.GetControlFromPosition(0, 1);
                if (pageControl != null)
                {
                    _mainContainer.Controls.Remove(pageControl);
                }
                if (_pageCurrent != null)
                {
                    _pageCurrent.Deactivate();
                    _pageCurrent = default;
                }
                // The pattern match both rejects null and yields the Control needed to add the
                // page to the panel.
                if (page is Control p)
                {
                    _pageCurrent = page;
                    if (_pageCurrent != null)
                    {
                        _pageCurrent.Activate();
                        _pageCurrent.Dock = DockStyle.Fill;
                        _mainContainer.Controls.Add(p, 0, 1);

                        // Back is offered only while the device is not ready, the page is not the
                        // start page and the version is valid; it returns to the start page.
                        // Example: state GatewayNoActuators on the update page shows Back. Once
                        // Gateway is reached, Back is hidden and the three data buttons
                        // appear instead.
                        _navigation.ButtonBack.Visible = ((_domain.State.State != VXDomainState.Gateway) && (_pageCurrent != _pageStart) && (_domain.State.InvalidVersion() == false));
                        _navigation.ButtonProducts.Visible = ((_domain.State.State == VXDomainState.Gateway) && _domain.State.InvalidVersion() == false);
                        _navigation.ButtonScenes.Visible = ((_domain.State.State == VXDomainState.Gateway) && _domain.State.InvalidVersion() == false);
                        _navigation.ButtonConnections.Visible = ((_domain.State.State == VXDomainState.Gateway) && _domain.State.InvalidVersion() == false);
                        // Setup is always visible, but NavigationClicked acts on it only in
                        // application mode.
                        _navigation.ButtonSetup.Visible = true;

                        // The start page selects no button, and both setup pages select Setup.
                        if (_pageCurrent == _pageStart)
                        {
                            _navigation.SelectButton(default);
                        }
                        if (_pageCurrent == _pageProduct)
                        {
                            _navigation.SelectButton(_navigation.ButtonProducts);
                        }
                        if (_pageCurrent == _pageScene)
                        {
                            _navigation.SelectButton(_navigation.ButtonScenes);
                        }
                        if (_pageCurrent == _pageInput)
                        {
                            _navigation.SelectButton(_navigation.ButtonConnections);
                        }
                        if ((_pageCurrent == _pageDeviceManagement) || (_pageCurrent == _pageSoftwareUpdate))
                        {
                            _navigation.SelectButton(_navigation.ButtonSetup);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Routes navigation clicks. A null button is treated like Back, and both only switch to
        /// the start page when another page is shown.
        /// </summary>
        private void NavigationClicked(object? button)
        {
            if (button == null)
            {
                if (_pageCurrent != _pageStart)
                {
                    PresentPage(_pageStart);
                }
            }
            else if (button == _navigation.ButtonBack)
            {
                if (_pageCurrent != _pageStart)
                {
                    PresentPage(_pageStart);
                }
            }
            else if (button == _navigation.ButtonProducts)
            {
                PresentPage(_pageProduct);
            }
            else if (button == _navigation.ButtonScenes)
            {
                PresentPage(_pageScene);
            }
            else if (button == _navigation.ButtonConnections)
            {
                // Connections are re-read from the device before the input page is shown, so the
                // page matches the device at that moment.
                InitializeConnections(() =>
                {
                    PresentPage(_pageInput);
                });
            }
            else if (button == _navigation.ButtonSetup)
            {
                // Outside application mode, for example in boot-loader mode, the setup click is
                // ignored.
                if (_application?.Mode == VXApplicationMode.Connected)
                {
                    PresentPage(_pageDeviceManagement);
                }
            }
            else if (button == _navigation.ButtonLanguage)
            {
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                foreach (string language in VXLanguage.LanguageList)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(language);
                    // Picking a language applies it and stores it in the user setup. Navigation
                    // and page initialisation then run again, so the visible captions change at
                    // once.
                    item.Click += delegate (object? s, EventArgs args)
                    {
                        VXLanguage.SelectLanguage(language);
                        _application.Language = language;
                        _application.SaveUserSetup();
                        InitializeNavigation(_navigation);
                        InitializePages(_mainContainer);
                    };
                    contextMenuStrip.Items.Add(item);
                }
                // Once closed the menu and its items are disposed; the dispose is posted so that a
                // picked item's click runs first.
                contextMenuStrip.Closed += delegate { _mainForm?.BeginInvoke(() => contextMenuStrip.Dispose()); };
                // The menu opens directly below the clicked button, offset by the button's height;
                // here button is the language button.
                contextMenuStrip.Show((VXNavigationButton)button, new System.Drawing.Point(0, ((VXNavigationButton)button).Height));
            }
        }

        /// <summary>
        /// Idle means the domain's command handler holds no entries. Reset's table-change waiter
        /// uses this to decide whether it may start a reload.
        /// </summary>
        public bool IsIdle()
        {
            return _domain.CommandHandler.Count == 0;
        }

        /// <summary>
        /// Blocks the caller until the command handler is empty. It checks every 100 ms and pumps
        /// Windows messages each time so the UI keeps painting. There is no time limit, so it
        /// returns only once the count reaches zero.
        /// </summary>
        public void WaitForIdle()
        {
            while (_domain.CommandHandler.Count > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
        }


        // MARK: - CONNECTION

        private void PageConnectionEvent(VXPageEvent pageEvent, object? data)
        {
            // Channel and silent-mode changes both go through ConnectionInputUpdate, which
            // re-sends the edited connection and, for a two-byte assignment, its partner.
            switch (pageEvent) 
            {
                case VXPageEvent.ConnectionInput:
                    PresentPage(_pageInput);
                    break;

                case VXPageEvent.ConnectionInputAdd:
                    ConnectionInputAdd();
                    break;

                case VXPageEvent.ConnectionInputChannel:
                    ConnectionInputUpdate(data);
                    break;

                case VXPageEvent.ConnectionInputBlocked:
                    ConnectionInputBlocked(data);
                    break;

                case VXPageEvent.ConnectionInputSilentMode:
                    ConnectionInputUpdate(data);
                    break;

                case VXPageEvent.ConnectionInputEdit:
                    ConnectionInputEdit(data);
                    break;

                case VXPageEvent.ConnectionInputDelete:
                    ConnectionInputDelete(data);
                    break;
            }
        }

        /// <summary>
        /// Opens the input dialog for a new connection (connection null) or an existing one, and on
        /// OK writes it to the device. A two-byte connection spans two consecutive indexes. Its
        /// second half is kept in linkedConnection, and the two halves point to each other.
        /// </summary>
        private void ConnectionInputAdd(VXConnection? connection = null)
        {
            VXConnection? linkedConnection;
            if (connection == null)
            {
                // A new entry gets a fresh pair of connections, the second built from the first.
                connection = new VXConnection(_domain);
                linkedConnection = new VXConnection(_domain, connection);
            }
            else
            {
                // First halve
                linkedConnection = connection.Assignment == VXConnectionAssignment.Group ? _domain.ConnectionWithIndex(connection.Index + 1) : null;
                // Links are set in both directions, and only for a two-byte connection, whose
                // assignment the edit keeps. Editing group index 4 links it to index 5, and links
                // 5 back to 4. A single-byte connection has no partner.
                connection.LinkedConnection = linkedConnection;
                // Second halve
                if (linkedConnection != null)
                    linkedConnection.LinkedConnection = connection;
            }
            VXDialog.OpenDialog(_mainForm, new VXDialogInput(connection, _domain), (dialog, result) =>
            {
                if (result == DialogResult.OK)
                {
                    if (dialog is VXDialogInput input)
                    {
                        _pageInput.DisablePage(_mainForm);
                        VXConnection inputChannel = input.Connection;
                        VXGroup? group = input.Group;
                        // Only a two-byte assignment touches the partner and a group. The partner
                        // takes the linked position, the group is created or updated, and the
                        // partner is written before the main connection.
                        if (inputChannel.Assignment == VXConnectionAssignment.Group)
                        {
                            linkedConnection!.Position = inputChannel.LinkedPosition;
                            // If the domain has no group with this index, the group is added on
                            // the device, and both halves take the returned index as ActionID;
                            // otherwise the existing group is updated.
                            if (_domain.GroupWithIndex(group!.Index) == null)
                            {
                                WaitForIdle();
                                _application?.GroupAdd(group, delegate (VXCommandResult result, byte index)
                                {
                                    // A returned INVALID_INDEX is handled as a failed create: an
                                    // error is posted, the page is restored and ActionID stays
                                    // unchanged.
                                    if (index != VXCommand.INVALID_INDEX)
                                    {
                                        inputChannel.ActionID = index;
                                        linkedConnection.ActionID = index;
                                    }
                                    else
                                    {
                                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_group_create"));
                                        _pageInput.RestorePage(_mainForm); 
                                    }
                                }, VXCommand.TIMEOUT_10000);
                            }
                            else
                            {
                                WaitForIdle();
                                _application?.GroupUpdate(group, delegate (VXCommandResult result)
                                {
                                    if (result != VXCommandResult.OK)
                                    {
                                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_group_update"));
                                        _pageInput.RestorePage(_mainForm);
                                    }
                                }, VXCommand.TIMEOUT_10000);
                            }
                            // Each command waits for an empty command handler first. The partner
                            // update is sent only once the group command has left the handler, and
                            // the main connection only after that.
                            WaitForIdle();
                            _application?.ConnectionUpdate(linkedConnection, delegate (VXCommandResult result)
                            {
                                if (result != VXCommandResult.OK)
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_connection_create"));
                                    _pageInput.RestorePage(_mainForm);
                                }
                            }, VXCommand.TIMEOUT_10000);
                        }
                        // The main connection is written for every assignment. Its callback then
                        // reloads groups and connections and reactivates the input page whatever
                        // the result, so the page shows what the device now holds.
                        WaitForIdle();
                        _application?.ConnectionUpdate(inputChannel, delegate (VXCommandResult result)
                        {
                            if (result != VXCommandResult.OK)
                            {
                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_connection_create"));
                            }
                            InitializeGroups(() =>
                            {
                                InitializeConnections(() =>
                                {
                                    _pageInput.Activate();
                                });
                            });
                            _pageInput.RestorePage(_mainForm);
                        }, VXCommand.TIMEOUT_10000);
                    }
                }
            });
        }

        /// <summary>
        /// Editing reuses the add flow with the existing connection looked up by index. Non-int
        /// data or an unknown index does nothing.
        /// </summary>
        private void ConnectionInputEdit(object? data)
        {
            if (data is int)
            {
                int index = (int)data;
                VXConnection? connection = _application.Domain.ConnectionWithIndex(index);
                if (connection != null)
                {
                    ConnectionInputAdd(connection);
                }
            }
        }

        private void ConnectionInputBlocked(object? data)
        {
        }

        /// <summary>
        /// Re-sends one connection after a channel or silent-mode change. For a two-byte
        /// connection, the partner at index + 1 is sent only after the first send succeeds. other
        /// records whether that second call was made, so that RestorePage is left to its callback.
        /// </summary>
        private void ConnectionInputUpdate(object? data)
        {
            if (data is int)
            {
                int index = (int)data;
                VXConnection? connection = _application.Domain.ConnectionWithIndex(index);
                if (connection != null)
                {
                    _pageInput.DisablePage(_mainForm);
                    _application.ConnectionUpdate(connection, delegate (VXCommandResult result)
                    {
                        VXConnection? other = null;
                        if (result == VXCommandResult.OK)
                        {
                            if (connection.Assignment == VXConnectionAssignment.Group)
                            {
                                // Update second halve
                                other = _domain.ConnectionWithIndex(connection.Index + 1);
                                _application.ConnectionUpdate(other, delegate (VXCommandResult result)
                                {
                                    if (result != VXCommandResult.OK)
                                    {
                                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_connection_update"));
                                    }
                                    _pageInput.RestorePage(_mainForm);
                                }, VXCommand.TIMEOUT_10000);
                            }
                        }
                        else
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_connection_update"));
                        }
                        if (other == null)
                        {
                            _pageInput.RestorePage(_mainForm);
                        }
                    }, VXCommand.TIMEOUT_10000);
                    return;
                }
            }
            // Reached only when data is not an int or no connection has that index.
            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_connection_update"));
        }

        private void ConnectionInputDelete(object? data)
        {
            if (data is int)
            {
                int index = (int)data;
                VXConnection? connection = _application.Domain.ConnectionWithIndex(index);
                if (connection != null)
                {
                    // The delete dialog shows 1-based numbers. Index 3 becomes "4", and a two-byte
                    // pair becomes "4+5".
                    string name = (index + 1).ToString();
                    if (connection.Assignment == VXConnectionAssignment.Group)
                    {
                        name = name + "+" + (index + 2).ToString();
                    }
                    VXDialog.OpenDialog(_mainForm, new VXDialogDelete(VXDeleteType.ConnectionInput, name), (VXDialogBase dialog, DialogResult result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            _pageInput.DisablePage(_mainForm);
                            // Deletes by connection.Index. On success it deletes the partner and
                            // then the group named by ActionID, and only this first delete's
                            // result is checked.
                            _application?.ConnectionDelete(connection.Index, delegate (VXCommandResult result)
                            {
                                if (result == VXCommandResult.OK)
                                {
                                    if (connection.Assignment == VXConnectionAssignment.Group)
                                    {
                                        // The partner index comes from flipping the lowest bit,
                                        // which treats a pair as an even index followed by the odd
                                        // one: 6 gives 7, and 7 gives 6.
                                        int index = ((connection.Index & 1) == 1) ? connection.Index & 0xfe : connection.Index | 0x01;
                                        _application?.ConnectionDelete(index, delegate (VXCommandResult result)
                                        {
                                            _application?.GroupDelete(connection.ActionID, delegate (VXCommandResult result)
                                            { }, VXCommand.TIMEOUT_1000);
                                        }, VXCommand.TIMEOUT_1000);
                                    }
                                }
                                else
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_connection_delete"));
                                }
                                // Connections are reloaded and the page reactivated whether or not
                                // the delete succeeded.
                                InitializeConnections(() =>
                                {
                                    _pageInput.Activate();
                                });
                                _pageInput.RestorePage(_mainForm);
                            }, VXCommand.TIMEOUT_10000);
                        }
                    });
                    return;
                }
            }
            // Same fallback as in ConnectionInputUpdate for non-int data or an unknown index.
            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_connection_update"));
        }


        // MARK: - PRODUCT

        private void PageProductEvent(VXPageEvent pageEvent, object? data)
        {
            // Both the start and product pages raise these events. Index-based events carry an
            // int, edit carries a VXPageProductLine, and receive and search carry a
            // VXProductCardMode.
            switch (pageEvent)
            {
                case VXPageEvent.ProductEdit:
                    ProductEdit(data);
                    break;
                case VXPageEvent.ProductReceive:
                    ProductReceive(data);
                    break;
                case VXPageEvent.ProductSearch:
                    ProductSearch(data);
                    break;
                case VXPageEvent.ProductCopy:
                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_copy_products"));
                    break;
                case VXPageEvent.ProductWink:
                    ProductWink(data);
                    break;
                case VXPageEvent.ProductOneWay:
                    ProductOneWay(data);
                    break;
                case VXPageEvent.ProductDelete:
                    ProductDelete(data);
                    break;
            }
        }

        /// <summary>
        /// Starts an inline rename on a product line. The original text is read on the UI thread
        /// first so it can be put back if the edit ends unchanged. A changed name is sent to the
        /// device, and the line is refreshed from the returned product rather than from the typed
        /// text.
        /// </summary>
        private void ProductEdit(object? data)
        {
            if (data is VXPageProductLine productLine)
            {
                if (_editProductDisable)
                {
                    return;
                }
                _editProductDisable = true;
                int index = productLine.Index;
                string originalName = "";
                _mainForm?.Invoke(() =>
                {
                    originalName = productLine.LabelName.Text;
                });
                productLine.LabelName.EditInput((changed, text) =>
                {
                    if (changed)
                    {
                        _pageProduct.DisablePage(_mainForm);
                        _application?.ProductUpdateName(index, text, delegate (VXCommandResult result, VXProduct product)
                        {
                            if ((result == VXCommandResult.OK) && (product != null))
                            {
                                _mainForm?.Invoke(() =>
                                {
                                    productLine.Update(product);
                                });
                            }
                            else
                            {
                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_product_update"));
                            }
                            _pageProduct.RestorePage(_mainForm);
                        }, VXCommand.TIMEOUT_10000);
                    }
                    else
                    {
                        _mainForm?.Invoke(() =>
                        {
                            productLine.LabelName.Text = originalName;
                        });
                    }
                    // The guard is cleared as soon as the edit closes, before the device has
                    // answered the rename.
                    _editProductDisable = false;
                });
            }
        }

        /// <summary>
        /// Receives products from a remote. data must be a VXProductCardMode, which is passed to
        /// the remote dialog. After OK, success reloads everything and shows the product page.
        /// Failure returns to the start page and re-reads the state so the start page layout
        /// matches the device.
        /// </summary>
        private void ProductReceive(object? data)
        {
            if (data is VXProductCardMode)
            {
                VXProductCardMode mode = (VXProductCardMode)data;
                VXDialog.OpenDialog(_mainForm, new VXDialogRemote(mode, _application.Setup), (VXDialogBase dialog, DialogResult result) =>
                {
                    if (result == DialogResult.OK)
                    {
                        VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_product_copy"));
                        _application.ProductReceiveAll(result =>
                        {
                            _mainForm?.Invoke(() =>
                            {
                                if (result == VXCommandResult.OK)
                                {
                                    Reload(VXReloadMode.Normal, () =>
                                    {
                                        PresentPage(_pageProduct);
                                    });
                                }
                                else
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Normal, VXLanguage.Translate("message_error_no_remote"));
                                    PresentPage(_pageStart);
                                    DomainSetState();
                                }
                                VXDialog.CloseDialog();
                            });
                        }, VXCommand.TIMEOUT_LOAD_PRODUCTS);
                    }
                });
            }
        }

        /// <summary>
        /// Searches for products after the remote dialog, with busy text chosen by the card mode. A
        /// successful command reloads even if nothing was found. On failure, the product page is
        /// kept if products are already loaded; otherwise the start page is shown and the state
        /// re-read.
        /// </summary>
        private void ProductSearch(object? data)
        {
            if (data is VXProductCardMode)
            {
                VXProductCardMode mode = (VXProductCardMode)data;
                VXDialog.OpenDialog(_mainForm, new VXDialogRemote(mode, _application.Setup), (VXDialogBase dialog, DialogResult result) =>
                {
                    if (result == DialogResult.OK)
                    {
                        if (mode == VXProductCardMode.KLI310)
                        {
                            VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_product_copy"));
                        }
                        else
                        {
                            VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_product_search"));
                        }
                        _application.ProductSearchAll(VXProductType.AllTypes, delegate (VXCommandResult result, bool productsFound)
                        {
                            _mainForm?.Invoke(() =>
                            {
                                // The no-products text is used twice: as a notice when nothing was
                                // found and as an error when the command failed. A failed search
                                // that found nothing therefore shows both.
                                if (productsFound == false)
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Normal, VXLanguage.Translate("message_warning_no_products"));
                                }
                                if (result == VXCommandResult.OK)
                                {
                                    Reload(VXReloadMode.Normal, () =>
                                    {
                                        PresentPage(_pageProduct);
                                    });
                                }
                                else
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_warning_no_products"));
                                    if (_domain.ProductList.Count > 0)
                                    {
                                        PresentPage(_pageProduct);
                                    }
                                    else
                                    {
                                        PresentPage(_pageStart);
                                        DomainSetState();
                                    }
                                }
                                VXDialog.CloseDialog();
                            });
                        }, VXCommand.TIMEOUT_SEARCH);
                    }
                });
            }
        }

        /// <summary>
        /// Sends a wink for one product. Only an index known to the domain is sent, and the page
        /// stays disabled until the device answers; a failure posts no message.
        /// </summary>
        private void ProductWink(object? data)
        {
            if (data is int)
            {
                int index = (int)data;
                VXProduct? product = _domain.ProductWithIndex(index);
                if (product != null)
                {
                    _pageProduct.DisablePage(_mainForm);
                    _application.ProductWink(index, delegate (VXCommandResult result)
                    {
                        if (result == VXCommandResult.OK)
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Normal, VXLanguage.Translate("message_notice_wink"));
                        }
                        _pageProduct.RestorePage(_mainForm);
                    }, VXCommand.TIMEOUT_10000);
                }
            }

        }

        /// <summary>
        /// Asks for confirmation, then sends the one-way command. On success the remote dialog
        /// opens in OneWay mode. NoContact gets its own message, and any other failure a generic
        /// one.
        /// </summary>
        private void ProductOneWay(object? data)
        {
            if (data is int)
            {
                int index = (int)data;
                VXProduct? product = _domain.ProductWithIndex(index);
                if (product != null)
                {
                    VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.OneWay), (VXDialogBase dialog, DialogResult result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            _pageProduct.DisablePage(_mainForm);
                            _application?.ProductOneWay(index, delegate (VXCommandResult result)
                            {
                                if (result == VXCommandResult.OK)
                                {
                                    VXDialog.OpenDialog(_mainForm, new VXDialogRemote(VXProductCardMode.OneWay, _application.Setup), (VXDialogBase dialog, DialogResult result) =>
                                    {
                                    });
                                }
                                else if (result == VXCommandResult.NoContact)
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_no_contact"));
                                }
                                else
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_one_way_failed"));
                                }
                                _pageProduct.RestorePage(_mainForm);
                            }, 120000);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Confirms with the product name, then deletes the product on the device. Success starts a
        /// reload in AfterDelete mode, which shows the delete busy text. Its handler is empty, so
        /// the page shown does not change.
        /// </summary>
        private void ProductDelete(object? data)
        {
            if (data is int)
            {
                int index = (int)data;
                VXProduct? product = _domain.ProductWithIndex(index);
                if (product != null)
                {
                    VXDialog.OpenDialog(_mainForm, new VXDialogDelete(VXDeleteType.Product, product.ProductName), (VXDialogBase dialog, DialogResult result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            _pageProduct.DisablePage(_mainForm);
                            _application?.ProductDelete(index, delegate (VXCommandResult result)
                            {
                                if (result == VXCommandResult.OK)
                                {
                                    Reload(VXReloadMode.AfterDelete, () =>
                                    {
                                    });
                                }
                                else
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_product_delete"));
                                }
                                _pageProduct.RestorePage(_mainForm);
                            }, VXCommand.TIMEOUT_10000);
                        }
                    });
                }
            }
        }


        // MARK: - SCENE

        private void PageSceneEvent(VXPageEvent pageEvent, object? data)
        {
            // Scene events carry the VXPageSceneLine that raised them, except SceneRecord, which
            // ignores data.
            switch (pageEvent) {
                case VXPageEvent.SceneEdit:
                    SceneEdit(data);
                    break;
                case VXPageEvent.SceneExpand:
                    SceneExpand(data);
                    break;
                case VXPageEvent.SceneSilentMode:
                    SceneSilentMode(data);
                    break;
                case VXPageEvent.SceneRecord:
                    SceneRecord(data);
                    break;
                case VXPageEvent.SceneRun:
                    SceneRun(data);
                    break;
                case VXPageEvent.SceneDelete:
                    SceneDelete(data);
                    break;
            }
        }

        /// <summary>
        /// Inline scene rename. The domain scene found by the index returned from the device gets
        /// the new name only after the device confirms. A missing scene is reported like a failed
        /// command.
        /// </summary>
        private void SceneEdit(object? data)
        {
            if (data is VXPageSceneLine sceneLine)
            {
                if (_editSceneDisable)
                {
                    return;
                }
                _editSceneDisable = true;
                sceneLine.LabelName.EditInput((changed, text) =>
                {
                    if (changed)
                    {
                        _pageScene.DisablePage(_mainForm);
                        _application?.SceneUpdateName(sceneLine.Index, text, delegate (VXCommandResult result, int index)
                        {
                            bool updated = false;
                            if (result == VXCommandResult.OK)
                            {
                                VXScene? scene = _application.Domain.SceneWithIndex(index);
                                if (scene != null)
                                {
                                    scene.Name = text;
                                    updated = true;
                                }
                            }
                            if (!updated)
                            {
                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_scene_update"));
                            }
                            _pageScene.RestorePage(_mainForm);
                        }, VXCommand.TIMEOUT_10000);
                    }
                    _editSceneDisable = false;
                });
            }
        }

        /// <summary>
        /// Toggles a scene's detail view. An empty information list is filled from the device, and
        /// a filled one is cleared; either way the page is redrawn from the domain.
        /// </summary>
        private void SceneExpand(object? data)
        {
            if (data is VXPageSceneLine sceneLine)
            {
                VXScene? scene = _application.Domain.SceneWithIndex(sceneLine.Index);
                if (scene != null)
                {
                    if (scene.InformationList.Count == 0)
                    {
                        _pageScene.DisablePage(_mainForm);
                        // The page is redrawn even if the read failed, showing whatever the list
                        // then holds.
                        _application?.SceneReadInformation(scene.Index, delegate (VXCommandResult result)
                        {
                            if (result != VXCommandResult.OK)
                            {
                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_scene_expand"));
                            }
                            _pageScene.UpdateScenePage();
                            _pageScene.RestorePage(_mainForm);
                        }, VXCommand.TIMEOUT_10000);
                    }
                    else
                    {
                        scene.InformationList.Clear();
                        _pageScene.UpdateScenePage();
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the checkbox state on the domain scene; nothing is sent to the device.
        /// SceneRun reads the checkbox itself when choosing the speed.
        /// </summary>
        private void SceneSilentMode(object? data)
        {
            if (data is VXPageSceneLine sceneLine)
            {
                VXScene? scene = _domain.SceneWithIndex(sceneLine.Index);
                if (scene != null)
                {
                    scene.SilentMode = sceneLine.SilentMode.Checked;
                }
            }
        }

        /// <summary>
        /// Records a new scene in steps. Any recording in progress is cancelled, the device is
        /// prepared, and the record dialog opens; the device then records under the entered name or
        /// cancels again. Each failure restores the page, posts an error and shows a confirm dialog
        /// of the matching failure type.
        /// </summary>
        private void SceneRecord(object? data)
        {
            _pageScene.DisablePage(_mainForm);
            _application?.SceneRecordCancel(delegate (VXCommandResult result)
            {
                if (result == VXCommandResult.OK)
                {
                    _application.SceneInitialize(delegate (VXCommandResult result)
                    {
                        _mainForm?.Invoke(() =>
                        {
                            if (result == VXCommandResult.OK)
                            {
                                _sceneRecord = new VXDialogSceneRecord();
                                _sceneRecord.SceneAccepted();
                                VXDialog.OpenDialog(_mainForm, _sceneRecord, delegate (VXDialogBase dialog, DialogResult result)
                                {
                                    if (result == DialogResult.OK)
                                    {
                                        _application.SceneRecord(_sceneRecord.SceneName, delegate (VXCommandResult result)
                                        {
                                            if (result == VXCommandResult.OK)
                                            {
                                                // A successful recording restores the page once the
                                                // device has answered, and reloads all data so the
                                                // new scene appears; the empty handler leaves the
                                                // page shown as it is.
                                                _pageScene.RestorePage(_mainForm);
                                                Reload(VXReloadMode.Normal, () =>
                                                {

                                                });
                                            }
                                            else
                                            {
                                                _pageScene.RestorePage(_mainForm);
                                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_scene_record"));
                                                VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.SceneRecordFailed), (VXDialogBase dialog, DialogResult result) =>
                                                {
                                                });
                                            }
                                        }, VXCommand.TIMEOUT_10000);
                                    }
                                    else
                                    {
                                        // Closing the dialog without OK cancels the recording on
                                        // the device, then restores the page and posts a warning.
                                        _application?.SceneRecordCancel(delegate (VXCommandResult result)
                                        {
                                            _pageScene.RestorePage(_mainForm);
                                            VXMessage.Add(VXMessage.VXMessageType.Warning, VXLanguage.Translate("message_warning_program_cancel"));
                                        }, VXCommand.TIMEOUT_10000);
                                    }
                                });
                            }
                            else
                            {
                                // A dialog may still be open at this point, so it is closed before
                                // the failure confirm dialog opens.
                                if (VXDialog.IsOpen)
                                {
                                    VXDialog.CloseDialog();
                                }
                                _pageScene.RestorePage(_mainForm);
                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_scene_record"));
                                VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.ScenePrepareFailed), (dialog, result) =>
                                {
                                });
                            }
                        });
                    }, VXCommand.TIMEOUT_INFINITE);
                }
                else
                {
                    _pageScene.RestorePage(_mainForm);
                    VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_scene_record"));
                    VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.ScenePrepareFailed), (dialog, result) =>
                    {
                    });
                }
            }, VXCommand.TIMEOUT_10000);
        }

        private void SceneRun(object? data)
        {
            if (data is VXPageSceneLine sceneLine)
            {
                // Silent mode runs the scene at slow speed, otherwise fast. Example: a checked box
                // sends VXVelocity.Slow.
                VXVelocity velocity = (sceneLine.SilentMode.Checked) ? VXVelocity.Slow : VXVelocity.Fast;
                _application.SceneRun(sceneLine.Index, velocity, delegate (VXCommandResult result)
                {
                    // The start notice is posted whenever the device answers, followed by an error
                    // if the run failed.
                    VXMessage.Add(VXMessage.VXMessageType.Normal, VXLanguage.Translate("message_notice_program_start"));
                    if (result != VXCommandResult.OK)
                    {
                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_scene_run"));
                    }
                    VXDebug.WriteLine("Run status received");
                }, VXCommand.TIMEOUT_1000);
            }
        }

        /// <summary>
        /// Confirms with the scene name and deletes the scene. All data is reloaded whatever the
        /// result, and a failure is posted as a warning.
        /// </summary>
        private void SceneDelete(object? data)
        {
            if (data is VXPageSceneLine sceneLine)
            {
                VXScene? scene = _application.Domain.SceneWithIndex(sceneLine.Index);
                if (scene != null)
                {
                    VXDialog.OpenDialog(_mainForm, new VXDialogDelete(VXDeleteType.Scene, scene.Name), (VXDialogBase dialog, DialogResult result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            _pageScene.DisablePage(_mainForm);
                            _application.SceneDelete(sceneLine.Index, delegate (VXCommandResult result)
                            {
                                if (result != VXCommandResult.OK)
                                {
                                    VXMessage.Add(VXMessage.VXMessageType.Warning, VXLanguage.Translate("message_error_scene_delete"));
                                }
                                Reload(VXReloadMode.Normal, () =>
                                {
                                });
                                _pageScene.RestorePage(_mainForm);
                            }, VXCommand.TIMEOUT_10000);
                        }
                    });
                }
            }
        }


        // MARK: - SETUP

        private void PageSetupEvent(VXPageEvent pageEvent, object? data)
        {
            // Device management and software update only switch pages. Every other event runs a
            // confirmed device command or handles the firmware file.
            switch (pageEvent)
            {
                case VXPageEvent.SetupDeviceManagement:
                    PresentPage(_pageDeviceManagement);
                    break;
                case VXPageEvent.SetupSoftwareUpdate:
                    PresentPage(_pageSoftwareUpdate);
                    break;
                case VXPageEvent.SetupDeleteData:
                    SetupDeleteData(data);
                    break;
                case VXPageEvent.SetupResetFactory:
                    SetupResetFactory(data);
                    break;
                case VXPageEvent.SetupGenerateKey:
                    SetupGenerateKey(data);
                    break;
                case VXPageEvent.SetupRepairKey:
                    SetupRepairKey(data);
                    break;
                case VXPageEvent.SetupCopyProducts:
                    SetupCopyProducts(data);
                    break;
                case VXPageEvent.SetupReboot:
                    SetupReboot(data);
                    break;
                case VXPageEvent.SetupSelectFile:
                    SetupSelectFile(data);
                    break;
                case VXPageEvent.SetupUploadFile:
                    SetupUploadFile(data);
                    break;
            }
        }

        /// <summary>
        /// Forgets the chosen firmware file and deactivates the update page. It is called only
        /// after a successful update, so a failed upload keeps the file for another try.
        /// </summary>
        private void ResetFirmwareFile()
        {
            _selectedFilePath = null;
            _pageSoftwareUpdate.Deactivate();
        }

        /// <summary>
        /// Confirms, shows a busy dialog and sends the command. A failure posts an error, and Reset
        /// follows in every case; Reset closes the busy dialog and opens its own connection dialog.
        /// </summary>
        private void SetupDeleteData(object? data)
        {
            VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.DeleteDeviceData), (dialog, result) =>
            {
                if (result == DialogResult.OK)
                {
                    VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_delete_data"));
                    _application?.SystemDeleteAllData(delegate (VXCommandResult result)
                    {
                        if (result != VXCommandResult.OK)
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_delete_data"));
                        }
                        Reset();
                    }, VXCommand.TIMEOUT_10000);
                }
            });
        }

        /// <summary>
        /// Copying products does not reset. The busy dialog closes when the device answers, and the
        /// loaded data is not refreshed.
        /// </summary>
        private void SetupCopyProducts(object? data)
        {
            VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.CopyProducts), (dialog, result) =>
            {
                if (result == DialogResult.OK)
                {
                    VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_copy_products"));
                    _application?.ProductCopyAll(delegate (VXCommandResult result)
                    {
                        if (result != VXCommandResult.OK)
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_copy_products"));
                        }
                        VXDialog.CloseDialog();
                    }, 120000);
                }
            });
        }

        /// <summary>
        /// Same confirm, busy, command and Reset sequence as SetupDeleteData, with the
        /// factory-reset texts.
        /// </summary>
        private void SetupResetFactory(object? data)
        {
            VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.ResetFactorySettings), (dialog, result) =>
            {
                if (result == DialogResult.OK)
                {
                    VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_reset_factory"));
                    _application?.SystemResetToFactory(delegate (VXCommandResult result)
                    {
                        if (result != VXCommandResult.OK)
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_factory_reset"));
                        }
                        Reset();
                    }, VXCommand.TIMEOUT_10000);
                }
            });
        }

        /// <summary>
        /// Same sequence as SetupDeleteData, with the key-generation texts.
        /// </summary>
        private void SetupGenerateKey(object? data)
        {
            VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.GenerateKey), (dialog, result) =>
            {
                if (result == DialogResult.OK)
                {
                    VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_generate_key"));
                    _application?.SystemGenerateKey(delegate (VXCommandResult result)
                    {
                        if (result != VXCommandResult.OK)
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_generate_key"));
                        }
                        Reset();
                    }, 120000);
                }
            });
        }

        /// <summary>
        /// Same sequence as SetupDeleteData, with the key-repair texts.
        /// </summary>
        private void SetupRepairKey(object? data)
        {
            VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.RepairKey), (dialog, result) =>
            {
                if (result == DialogResult.OK)
                {
                    VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_repair_key"));
                    _application?.SystemRepairKey(delegate (VXCommandResult result)
                    {
                        if (result != VXCommandResult.OK)
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_repair_key"));
                        }
                        Reset();
                    }, 120000);
                }
            });
        }

        /// <summary>
        /// Rebooting shows the connection busy text, because the Reset that follows reconnects from
        /// scratch.
        /// </summary>
        private void SetupReboot(object? data)
        {
            VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.RebootDevice), (dialog, result) =>
            {
                if (result == DialogResult.OK)
                {
                    VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_connection"));
                    _application?.SystemFirmwareReboot(delegate (VXCommandResult result)
                    {
                        if (result != VXCommandResult.OK)
                        {
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_reboot"));
                        }
                        Reset();
                    }, VXCommand.TIMEOUT_10000);
                }
            });
        }

        /// <summary>
        /// Lets the user pick a firmware image, limited to .bin files and starting in the
        /// application's data folder. The chosen path is stored and the download and upload panels
        /// are shown. Cancelling leaves any earlier choice unchanged.
        /// </summary>
        private void SetupSelectFile(object? data)
        {
            // Create an OpenFileDialog
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "KLF 150 firmware|*.bin";
                openFileDialog.Title = "KLF 150 firmware";
                openFileDialog.InitialDirectory = VXFiles.DataFolder;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Retrieve the file name and path
                    string fileName = openFileDialog.FileName;
                    string shortFileName = Path.GetFileName(fileName);
                    _pageSoftwareUpdate.LabelFileSelected.Text = shortFileName;
                    _pageSoftwareUpdate.PanelDownload.Visible = true;
                    _pageSoftwareUpdate.PanelUpload.Visible = true;

                    // Store the selected file path for later use
                    _selectedFilePath = fileName;
                }
            }
        }

        /// <summary>
        /// data must be a boxed VXApplicationMode, or the cast throws; it picks the update path in
        /// SetupUploadSelectedFile. With no file selected, only a warning box is shown.
        /// </summary>
        private void SetupUploadFile(object? data)
        {
            if (!string.IsNullOrEmpty(_selectedFilePath))
            {
                SetupUploadSelectedFile(_selectedFilePath, (VXApplicationMode)data!);
            }
            else
            {
                MessageBox.Show("Please select a file to upload first.", "File not selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Uploads a firmware image. The whole file is read into memory first, and
        /// File.ReadAllBytes throws if it cannot be read. In boot-loader mode the image is sent
        /// directly; otherwise the device is prepared, rebooted and checked for the boot loader
        /// first. Both paths run the device calls on a thread-pool task and show progress in the
        /// busy dialog. Unless preparing fails or the boot loader is not found, both end with a
        /// serial restart, a boot-loader reboot and Reset.
        /// </summary>
        public void SetupUploadSelectedFile(string filePath, VXApplicationMode mode)
        {
            byte[] firmware = File.ReadAllBytes(filePath);

            if (mode == VXApplicationMode.Bootloader)
            {
                VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_firmware"));
                Task.Run(() =>
                {
                    VXDebug.WriteLine("Updating firmware");
                    // The second argument is false here, and true in the application-mode path
                    // after the reboot into the boot loader.
                    _application?.SystemUpdateFirmware(firmware, false, delegate (VXCommandResult result)
                    {
                        if (result == VXCommandResult.OK)
                        {
                            ResetFirmwareFile();
                            // On success the confirm dialog appears first. The serial restart,
                            // boot-loader reboot and Reset run only once the user closes it.
                            VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.FirmwareSuccess), (dialog, result) =>
                            {
                                _application?.RestartSerial();
                                _application?.SystemBootLoaderReboot();
                                Reset();
                            });
                        }
                        else
                        {
                            // A failed upload runs the same restart sequence without waiting for
                            // the user.
                            VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_firmware_update"));
                            _application?.RestartSerial();
                            _application?.SystemBootLoaderReboot();
                            Reset();
                        }
                    }, delegate (float progress)
                    {
                        // Progress arrives as a float and is truncated for the busy dialog, so
                        // 42.9 shows as 42.
                        VXDialog.SetProgressBusyDialog((int)progress);
                    });
                });
            }
            else
            {
                // The busy dialog gets a progress timeout of 120 while the device prepares, and it
                // is cleared once preparing succeeds.
                VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_window"));
                VXDialog.SetProgressTimeout(120);
                Task.Run(() =>
                {
                    _application?.SystemUpdatePrepare(delegate (VXCommandResult result)
                    {
                        if (result == VXCommandResult.OK)
                        {
                            VXDialog.ClearProgressTimeout();
                            VXDialog.OpenBusyDialog(_mainForm, VXLanguage.Translate("dialog_busy_reboot"));
                            _application?.SystemFirmwareReboot(delegate (VXCommandResult result)
                            {
                                // Waits one second after the reboot command before restarting the
                                // serial port, then asks whether the device now runs the boot
                                // loader. The reboot result itself is not checked.
                                Thread.Sleep(1000);
                                _application?.RestartSerial();
                                _application?.SystemCheckForBootLoader(delegate (VXCommandResult result)
                                {
                                    if (result == VXCommandResult.OK)
                                    {
                                        VXDialog.Overlay?.ShowText(VXLanguage.Translate("dialog_busy_firmware"));
                                        VXDebug.WriteLine("Updating firmware");
                                        // Same upload as the boot-loader path, except that the
                                        // overlay text is switched instead of a new busy dialog
                                        // being opened.
                                        _application?.SystemUpdateFirmware(firmware, true, delegate (VXCommandResult result)
                                        {
                                            if (result == VXCommandResult.OK)
                                            {
                                                ResetFirmwareFile();
                                                VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.FirmwareSuccess), (dialog, result) =>
                                                {
                                                    _application?.RestartSerial();
                                                    _application?.SystemBootLoaderReboot();
                                                    Reset();
                                                });
                                            }
                                            else
                                            {
                                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_firmware_update"));
                                                _application?.RestartSerial();
                                                _application?.SystemBootLoaderReboot();
                                                Reset();
                                            }
                                        }, delegate (float progress)
                                        {
                                            VXDialog.SetProgressBusyDialog((int)progress);
                                        });
                                    }
                                    else
                                    {
                                        // If the boot loader is not found, the upload is abandoned
                                        // and the tool reconnects.
                                        VXDialog.CloseDialog();
                                        VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_firmware_update"));
                                        Reset();
                                    }
                                }, VXCommand.TIMEOUT_10000);
                            }, VXCommand.TIMEOUT_10000);
                        }
                        else
                        {
                            // A failed prepare leaves the device as it is. The dialog is closed,
                            // an error posted and a confirm dialog shown, without a Reset.
                            _mainForm?.Invoke(() =>
                            {
                                VXDialog.CloseDialog();
                                VXMessage.Add(VXMessage.VXMessageType.Error, VXLanguage.Translate("message_error_prepare"));
                                VXDialog.OpenDialog(_mainForm, new VXDialogConfirm(VXConfirmType.PrepareFailed), (dialog, result) =>
                                {
                                });
                            });
                        }
                    }, 240000);
                });
            }
        }
    }
}
