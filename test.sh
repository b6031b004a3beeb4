#!/usr/bin/env bash
# Builds and runs every test: the libraries' in-process tests, then the site's in a browser.
set -euo pipefail
cd "$(dirname "$0")"
dotnet test tests
node --test tests/site.test.js
