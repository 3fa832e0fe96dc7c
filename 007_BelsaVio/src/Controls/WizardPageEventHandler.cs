/*
 * Wizard page callback taking CancelEventArgs, so handlers can set Cancel.
 */
using System;
using System.ComponentModel;

namespace BelsaVio.Controls
{
    public delegate void WizardPageEventHandler(Object sender, CancelEventArgs e);
}
