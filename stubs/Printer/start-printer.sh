#!/usr/bin/env bash
# Stand-in for a printer: Mono prints and previews only through a CUPS printer, so this makes
# a CUPS queue "Preview" whose jobs go nowhere (the discard port), and makes it the default.
# Installs CUPS when it is missing; needs root.
command -v cupsd >/dev/null || { apt-get update && apt-get install -y --no-install-recommends cups; } || exit 1
pgrep -x cupsd >/dev/null || { cupsd && sleep 1; }
lpstat -p Preview >/dev/null 2>&1 ||
    lpadmin -p Preview -E -v socket://127.0.0.1:9 -P /usr/share/ppd/cupsfilters/Generic-PDF_Printer-PDF.ppd
lpadmin -d Preview
