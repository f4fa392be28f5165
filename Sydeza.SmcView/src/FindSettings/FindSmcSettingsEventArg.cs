/*
 * Carries no data; handlers read the finder's Progress property instead.
 */
using System;

namespace Sydeza.SmcView.FindSettings
{
  class FindSmcSettingsEventArg : EventArgs
  {
  }
}
