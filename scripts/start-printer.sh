#!/bin/bash
# The stand-in for the receipt/kitchen printers and the cash drawer: CUPS with a PDF queue
# ("receipt", the default printer, and "kitchen"); each printed page lands as a PDF in the
# printing user's ~/PDF (root's /root/PDF when printing as root).
set -e
pgrep -x cupsd > /dev/null || cupsd
for i in $(seq 50); do lpstat -r > /dev/null 2>&1 && break; sleep 0.1; done
for q in receipt kitchen; do
    lpstat -p "$q" > /dev/null 2>&1 || lpadmin -p "$q" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
done
lpadmin -d receipt
