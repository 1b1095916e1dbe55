#!/usr/bin/env bash
# Installs the 32-bit Mono runtime, Xvfb, the class libraries the program uses
# and fonts-liberation (for ci/fonts.conf). Idempotent; the runtime lands in $RUNTIME (default ~/.daqlog-mono).
set -e
RUNTIME=${RUNTIME:-$HOME/.daqlog-mono}
STAMP="$RUNTIME/.installed-6"
[ -f "$STAMP" ] && exit 0
export DEBIAN_FRONTEND=noninteractive
dpkg --print-foreign-architectures | grep -q i386 || dpkg --add-architecture i386
apt-get update -qq
apt-get install -y -qq mono-runtime libmono-system-windows-forms4.0-cil libmono-microsoft-visualc10.0-cil \
  libmono-system-runtime-serialization-formatters-soap4.0-cil libmono-system-xml4.0-cil libmono-system-core4.0-cil \
  libmono-system-xml-linq4.0-cil libmono-system-data4.0-cil libmono-system-runtime4.0-cil xvfb xauth x11-utils imagemagick fonts-liberation >/dev/null
apt-get install -y -qq libc6:i386 libcairo2:i386 libexif12:i386 libfontconfig1:i386 libgif7:i386 \
  libglib2.0-0:i386 libharfbuzz0b:i386 libjpeg62-turbo:i386 libpango-1.0-0:i386 libpangocairo-1.0-0:i386 \
  libpng16-16:i386 libtiff6:i386 libx11-6:i386 libgssapi-krb5-2:i386 >/dev/null
mkdir -p "$RUNTIME" && cd "$RUNTIME" && rm -rf root devel ./*.deb
apt-get download mono-runtime-sgen:i386 mono-runtime-common:i386 libgdiplus:i386 mono-devel >/dev/null 2>&1
for d in *.deb; do case "$d" in mono-devel*) dpkg -x "$d" devel;; *) dpkg -x "$d" root;; esac; done
ln -sf libmono-native.so.0.0.0 root/usr/lib/libmono-native.so
sed "s#\$mono_libdir#$RUNTIME/root/usr/lib#g" root/etc/mono/config > config
touch "$STAMP"
